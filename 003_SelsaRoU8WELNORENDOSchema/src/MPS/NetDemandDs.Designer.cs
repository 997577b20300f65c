#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MPS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("NetDemandDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class NetDemandDs : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void NetDemandRowChangeEventHandler(object sender, NetDemandRowChangeEvent e);

        private NetDemandDataTable tableNetDemand;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class NetDemandRowChangeEvent : global::System.EventArgs {
            
            private NetDemandRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NetDemandRowChangeEvent(NetDemandRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NetDemandRow Row {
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public NetDemandDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected NetDemandDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["NetDemand"] != null)) {
                    base.Tables.Add(new NetDemandDataTable(ds.Tables["NetDemand"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public NetDemandDataTable NetDemand {
            get {
                return this.tableNetDemand;
            }
        }
        
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            NetDemandDs cln = ((NetDemandDs)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["NetDemand"] != null)) {
                    base.Tables.Add(new NetDemandDataTable(ds.Tables["NetDemand"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableNetDemand = ((NetDemandDataTable)(base.Tables["NetDemand"]));
            if ((initTable == true)) {
                if ((this.tableNetDemand != null)) {
                    this.tableNetDemand.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "NetDemandDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/NetDemandDs.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableNetDemand = new NetDemandDataTable();
            base.Tables.Add(this.tableNetDemand);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeNetDemand() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            NetDemandDs ds = new NetDemandDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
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
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Serializable()]
        public partial class NetDemandDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnDemandId;
            
            private global::System.Data.DataColumn columnPartId;
            
            private global::System.Data.DataColumn columnSoType;
            
            private global::System.Data.DataColumn columnSoDId;
            
            private global::System.Data.DataColumn columnSoCode;
            
            private global::System.Data.DataColumn columnSoSeq;
            
            private global::System.Data.DataColumn columnPlanCode;
            
            private global::System.Data.DataColumn columnDueDate;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnPlanQty;
            
            private global::System.Data.DataColumn columnCrdQty;
            
            private global::System.Data.DataColumn columnSupplyType;
            
            private global::System.Data.DataColumn columnSchId;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnLUSD;
            
            private global::System.Data.DataColumn columnLUCD;
            
            private global::System.Data.DataColumn columnManualFlag;
            
            private global::System.Data.DataColumn columnDelFlag;
            
            private global::System.Data.DataColumn columnModifyFlag;
            
            private global::System.Data.DataColumn columnSrpSoDId;
            
            private global::System.Data.DataColumn columnSrpSoType;
            
            private global::System.Data.DataColumn columnProjectId;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnFirmDate;
            
            private global::System.Data.DataColumn columnFirmUser;
            
            private global::System.Data.DataColumn columnOnHand;
            
            private global::System.Data.DataColumn columnOnOrder;
            
            private global::System.Data.DataColumn columnOnAllocate;
            
            private global::System.Data.DataColumn columnCusCode;
            
            private global::System.Data.DataColumn columnCusName;
            
            private global::System.Data.DataColumn columnInvCode;
            
            private global::System.Data.DataColumn columnInvAddCode;
            
            private global::System.Data.DataColumn columnInvName;
            
            private global::System.Data.DataColumn columnInvStd;
            
            private global::System.Data.DataColumn columnComUnitCode;
            
            private global::System.Data.DataColumn columnComUnitName;
            
            private global::System.Data.DataColumn columnIsRem;
            
            private global::System.Data.DataColumn columnPolice;
            
            private global::System.Data.DataColumn columnFree1;
            
            private global::System.Data.DataColumn columnFree2;
            
            private global::System.Data.DataColumn columnFree3;
            
            private global::System.Data.DataColumn columnFree4;
            
            private global::System.Data.DataColumn columnFree5;
            
            private global::System.Data.DataColumn columnFree6;
            
            private global::System.Data.DataColumn columnFree7;
            
            private global::System.Data.DataColumn columnFree8;
            
            private global::System.Data.DataColumn columnFree9;
            
            private global::System.Data.DataColumn columnFree10;
            
            private global::System.Data.DataColumn columnPlanner;
            
            private global::System.Data.DataColumn columnPlannerName;
            
            private global::System.Data.DataColumn columnInvDefine1;
            
            private global::System.Data.DataColumn columnInvDefine2;
            
            private global::System.Data.DataColumn columnInvDefine3;
            
            private global::System.Data.DataColumn columnInvDefine4;
            
            private global::System.Data.DataColumn columnInvDefine5;
            
            private global::System.Data.DataColumn columnInvDefine6;
            
            private global::System.Data.DataColumn columnInvDefine7;
            
            private global::System.Data.DataColumn columnInvDefine8;
            
            private global::System.Data.DataColumn columnInvDefine9;
            
            private global::System.Data.DataColumn columnInvDefine10;
            
            private global::System.Data.DataColumn columnInvDefine11;
            
            private global::System.Data.DataColumn columnInvDefine12;
            
            private global::System.Data.DataColumn columnInvDefine13;
            
            private global::System.Data.DataColumn columnInvDefine14;
            
            private global::System.Data.DataColumn columnInvDefine15;
            
            private global::System.Data.DataColumn columnInvDefine16;
            
            private global::System.Data.DataColumn columnBasEngineerFigNo;
            
            private global::System.Data.DataColumn columnMinQty;
            
            private global::System.Data.DataColumn columnMulQty;
            
            private global::System.Data.DataColumn columnFixQty;
            
            private global::System.Data.DataColumn columnSafeQty;

            private global::System.Data.DataColumn columnSoId;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NetDemandDataTable() {
                this.TableName = "NetDemand";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal NetDemandDataTable(global::System.Data.DataTable table) {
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
            protected NetDemandDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DemandIdColumn {
                get {
                    return this.columnDemandId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartIdColumn {
                get {
                    return this.columnPartId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoTypeColumn {
                get {
                    return this.columnSoType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoDIdColumn {
                get {
                    return this.columnSoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoCodeColumn {
                get {
                    return this.columnSoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoSeqColumn {
                get {
                    return this.columnSoSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanCodeColumn {
                get {
                    return this.columnPlanCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DueDateColumn {
                get {
                    return this.columnDueDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanQtyColumn {
                get {
                    return this.columnPlanQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CrdQtyColumn {
                get {
                    return this.columnCrdQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplyTypeColumn {
                get {
                    return this.columnSupplyType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SchIdColumn {
                get {
                    return this.columnSchId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LUSDColumn {
                get {
                    return this.columnLUSD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LUCDColumn {
                get {
                    return this.columnLUCD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManualFlagColumn {
                get {
                    return this.columnManualFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DelFlagColumn {
                get {
                    return this.columnDelFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyFlagColumn {
                get {
                    return this.columnModifyFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SrpSoDIdColumn {
                get {
                    return this.columnSrpSoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SrpSoTypeColumn {
                get {
                    return this.columnSrpSoType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProjectIdColumn {
                get {
                    return this.columnProjectId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirmDateColumn {
                get {
                    return this.columnFirmDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirmUserColumn {
                get {
                    return this.columnFirmUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OnHandColumn {
                get {
                    return this.columnOnHand;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OnOrderColumn {
                get {
                    return this.columnOnOrder;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OnAllocateColumn {
                get {
                    return this.columnOnAllocate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CusCodeColumn {
                get {
                    return this.columnCusCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CusNameColumn {
                get {
                    return this.columnCusName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvAddCodeColumn {
                get {
                    return this.columnInvAddCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvNameColumn {
                get {
                    return this.columnInvName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvStdColumn {
                get {
                    return this.columnInvStd;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComUnitCodeColumn {
                get {
                    return this.columnComUnitCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComUnitNameColumn {
                get {
                    return this.columnComUnitName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsRemColumn {
                get {
                    return this.columnIsRem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PoliceColumn {
                get {
                    return this.columnPolice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free1Column {
                get {
                    return this.columnFree1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free2Column {
                get {
                    return this.columnFree2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free3Column {
                get {
                    return this.columnFree3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free4Column {
                get {
                    return this.columnFree4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free5Column {
                get {
                    return this.columnFree5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free6Column {
                get {
                    return this.columnFree6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free7Column {
                get {
                    return this.columnFree7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free8Column {
                get {
                    return this.columnFree8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free9Column {
                get {
                    return this.columnFree9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free10Column {
                get {
                    return this.columnFree10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlannerColumn {
                get {
                    return this.columnPlanner;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlannerNameColumn {
                get {
                    return this.columnPlannerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine1Column {
                get {
                    return this.columnInvDefine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine2Column {
                get {
                    return this.columnInvDefine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine3Column {
                get {
                    return this.columnInvDefine3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine4Column {
                get {
                    return this.columnInvDefine4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine5Column {
                get {
                    return this.columnInvDefine5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine6Column {
                get {
                    return this.columnInvDefine6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine7Column {
                get {
                    return this.columnInvDefine7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine8Column {
                get {
                    return this.columnInvDefine8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine9Column {
                get {
                    return this.columnInvDefine9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine10Column {
                get {
                    return this.columnInvDefine10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine11Column {
                get {
                    return this.columnInvDefine11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine12Column {
                get {
                    return this.columnInvDefine12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine13Column {
                get {
                    return this.columnInvDefine13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine14Column {
                get {
                    return this.columnInvDefine14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine15Column {
                get {
                    return this.columnInvDefine15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine16Column {
                get {
                    return this.columnInvDefine16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BasEngineerFigNoColumn {
                get {
                    return this.columnBasEngineerFigNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinQtyColumn {
                get {
                    return this.columnMinQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MulQtyColumn {
                get {
                    return this.columnMulQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FixQtyColumn {
                get {
                    return this.columnFixQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SafeQtyColumn {
                get {
                    return this.columnSafeQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoIdColumn {
                get {
                    return this.columnSoId;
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
            public NetDemandRow this[int index] {
                get {
                    return ((NetDemandRow)(this.Rows[index]));
                }
            }
            
            public event NetDemandRowChangeEventHandler NetDemandRowChanging;
            
            public event NetDemandRowChangeEventHandler NetDemandRowChanged;
            
            public event NetDemandRowChangeEventHandler NetDemandRowDeleting;
            
            public event NetDemandRowChangeEventHandler NetDemandRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddNetDemandRow(NetDemandRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NetDemandRow AddNetDemandRow(int PartId, byte SoType, int SoDId, string SoCode, int SoSeq, string PlanCode, System.DateTime DueDate, System.DateTime StartDate, decimal PlanQty, decimal CrdQty, byte SupplyType, int SchId, byte[] Ufts, System.DateTime LUSD, System.DateTime LUCD, bool ManualFlag, bool DelFlag, bool ModifyFlag, int SrpSoDId, byte SrpSoType, int ProjectId, byte Status, System.DateTime FirmDate, string FirmUser, decimal OnHand, decimal OnOrder, decimal OnAllocate, string CusCode, string CusName, string InvCode, string InvAddCode, string InvName, string InvStd, string ComUnitCode, string ComUnitName, bool IsRem, string Police, string Free1, string Free2, string Free3, string Free4, string Free5, string Free6, string Free7, string Free8, string Free9, string Free10, string Planner, string PlannerName, string InvDefine1, string InvDefine2, string InvDefine3, string InvDefine4, string InvDefine5, string InvDefine6, string InvDefine7, string InvDefine8, string InvDefine9, string InvDefine10, int InvDefine11, int InvDefine12, double InvDefine13, double InvDefine14, System.DateTime InvDefine15, System.DateTime InvDefine16, string BasEngineerFigNo, decimal MinQty, decimal MulQty, decimal FixQty, decimal SafeQty, int SoId) {
                NetDemandRow rowNetDemandRow = ((NetDemandRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        PartId,
                        SoType,
                        SoDId,
                        SoCode,
                        SoSeq,
                        PlanCode,
                        DueDate,
                        StartDate,
                        PlanQty,
                        CrdQty,
                        SupplyType,
                        SchId,
                        Ufts,
                        LUSD,
                        LUCD,
                        ManualFlag,
                        DelFlag,
                        ModifyFlag,
                        SrpSoDId,
                        SrpSoType,
                        ProjectId,
                        Status,
                        FirmDate,
                        FirmUser,
                        OnHand,
                        OnOrder,
                        OnAllocate,
                        CusCode,
                        CusName,
                        InvCode,
                        InvAddCode,
                        InvName,
                        InvStd,
                        ComUnitCode,
                        ComUnitName,
                        IsRem,
                        Police,
                        Free1,
                        Free2,
                        Free3,
                        Free4,
                        Free5,
                        Free6,
                        Free7,
                        Free8,
                        Free9,
                        Free10,
                        Planner,
                        PlannerName,
                        InvDefine1,
                        InvDefine2,
                        InvDefine3,
                        InvDefine4,
                        InvDefine5,
                        InvDefine6,
                        InvDefine7,
                        InvDefine8,
                        InvDefine9,
                        InvDefine10,
                        InvDefine11,
                        InvDefine12,
                        InvDefine13,
                        InvDefine14,
                        InvDefine15,
                        InvDefine16,
                        BasEngineerFigNo,
                        MinQty,
                        MulQty,
                        FixQty,
                        SafeQty,
                        SoId};
                rowNetDemandRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowNetDemandRow);
                return rowNetDemandRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NetDemandRow FindByDemandId(int DemandId) {
                return ((NetDemandRow)(this.Rows.Find(new object[] {
                            DemandId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                NetDemandDataTable cln = ((NetDemandDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new NetDemandDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDemandId = base.Columns["DemandId"];
                this.columnPartId = base.Columns["PartId"];
                this.columnSoType = base.Columns["SoType"];
                this.columnSoDId = base.Columns["SoDId"];
                this.columnSoCode = base.Columns["SoCode"];
                this.columnSoSeq = base.Columns["SoSeq"];
                this.columnPlanCode = base.Columns["PlanCode"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnPlanQty = base.Columns["PlanQty"];
                this.columnCrdQty = base.Columns["CrdQty"];
                this.columnSupplyType = base.Columns["SupplyType"];
                this.columnSchId = base.Columns["SchId"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnLUSD = base.Columns["LUSD"];
                this.columnLUCD = base.Columns["LUCD"];
                this.columnManualFlag = base.Columns["ManualFlag"];
                this.columnDelFlag = base.Columns["DelFlag"];
                this.columnModifyFlag = base.Columns["ModifyFlag"];
                this.columnSrpSoDId = base.Columns["SrpSoDId"];
                this.columnSrpSoType = base.Columns["SrpSoType"];
                this.columnProjectId = base.Columns["ProjectId"];
                this.columnStatus = base.Columns["Status"];
                this.columnFirmDate = base.Columns["FirmDate"];
                this.columnFirmUser = base.Columns["FirmUser"];
                this.columnOnHand = base.Columns["OnHand"];
                this.columnOnOrder = base.Columns["OnOrder"];
                this.columnOnAllocate = base.Columns["OnAllocate"];
                this.columnCusCode = base.Columns["CusCode"];
                this.columnCusName = base.Columns["CusName"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnInvAddCode = base.Columns["InvAddCode"];
                this.columnInvName = base.Columns["InvName"];
                this.columnInvStd = base.Columns["InvStd"];
                this.columnComUnitCode = base.Columns["ComUnitCode"];
                this.columnComUnitName = base.Columns["ComUnitName"];
                this.columnIsRem = base.Columns["IsRem"];
                this.columnPolice = base.Columns["Police"];
                this.columnFree1 = base.Columns["Free1"];
                this.columnFree2 = base.Columns["Free2"];
                this.columnFree3 = base.Columns["Free3"];
                this.columnFree4 = base.Columns["Free4"];
                this.columnFree5 = base.Columns["Free5"];
                this.columnFree6 = base.Columns["Free6"];
                this.columnFree7 = base.Columns["Free7"];
                this.columnFree8 = base.Columns["Free8"];
                this.columnFree9 = base.Columns["Free9"];
                this.columnFree10 = base.Columns["Free10"];
                this.columnPlanner = base.Columns["Planner"];
                this.columnPlannerName = base.Columns["PlannerName"];
                this.columnInvDefine1 = base.Columns["InvDefine1"];
                this.columnInvDefine2 = base.Columns["InvDefine2"];
                this.columnInvDefine3 = base.Columns["InvDefine3"];
                this.columnInvDefine4 = base.Columns["InvDefine4"];
                this.columnInvDefine5 = base.Columns["InvDefine5"];
                this.columnInvDefine6 = base.Columns["InvDefine6"];
                this.columnInvDefine7 = base.Columns["InvDefine7"];
                this.columnInvDefine8 = base.Columns["InvDefine8"];
                this.columnInvDefine9 = base.Columns["InvDefine9"];
                this.columnInvDefine10 = base.Columns["InvDefine10"];
                this.columnInvDefine11 = base.Columns["InvDefine11"];
                this.columnInvDefine12 = base.Columns["InvDefine12"];
                this.columnInvDefine13 = base.Columns["InvDefine13"];
                this.columnInvDefine14 = base.Columns["InvDefine14"];
                this.columnInvDefine15 = base.Columns["InvDefine15"];
                this.columnInvDefine16 = base.Columns["InvDefine16"];
                this.columnBasEngineerFigNo = base.Columns["BasEngineerFigNo"];
                this.columnMinQty = base.Columns["MinQty"];
                this.columnMulQty = base.Columns["MulQty"];
                this.columnFixQty = base.Columns["FixQty"];
                this.columnSafeQty = base.Columns["SafeQty"];

                this.columnSoId = base.Columns["SoId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDemandId = new global::System.Data.DataColumn("DemandId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandId);
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                this.columnSoType = new global::System.Data.DataColumn("SoType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoType);
                this.columnSoDId = new global::System.Data.DataColumn("SoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoDId);
                this.columnSoCode = new global::System.Data.DataColumn("SoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoCode);
                this.columnSoSeq = new global::System.Data.DataColumn("SoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoSeq);
                this.columnPlanCode = new global::System.Data.DataColumn("PlanCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanCode);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnPlanQty = new global::System.Data.DataColumn("PlanQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanQty);
                this.columnCrdQty = new global::System.Data.DataColumn("CrdQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrdQty);
                this.columnSupplyType = new global::System.Data.DataColumn("SupplyType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplyType);
                this.columnSchId = new global::System.Data.DataColumn("SchId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSchId);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnLUSD = new global::System.Data.DataColumn("LUSD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLUSD);
                this.columnLUCD = new global::System.Data.DataColumn("LUCD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLUCD);
                this.columnManualFlag = new global::System.Data.DataColumn("ManualFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManualFlag);
                this.columnDelFlag = new global::System.Data.DataColumn("DelFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDelFlag);
                this.columnModifyFlag = new global::System.Data.DataColumn("ModifyFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyFlag);
                this.columnSrpSoDId = new global::System.Data.DataColumn("SrpSoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrpSoDId);
                this.columnSrpSoType = new global::System.Data.DataColumn("SrpSoType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSrpSoType);
                this.columnProjectId = new global::System.Data.DataColumn("ProjectId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProjectId);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnFirmDate = new global::System.Data.DataColumn("FirmDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirmDate);
                this.columnFirmUser = new global::System.Data.DataColumn("FirmUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirmUser);
                this.columnOnHand = new global::System.Data.DataColumn("OnHand", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOnHand);
                this.columnOnOrder = new global::System.Data.DataColumn("OnOrder", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOnOrder);
                this.columnOnAllocate = new global::System.Data.DataColumn("OnAllocate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOnAllocate);
                this.columnCusCode = new global::System.Data.DataColumn("CusCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCusCode);
                this.columnCusName = new global::System.Data.DataColumn("CusName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCusName);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnInvAddCode = new global::System.Data.DataColumn("InvAddCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvAddCode);
                this.columnInvName = new global::System.Data.DataColumn("InvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvName);
                this.columnInvStd = new global::System.Data.DataColumn("InvStd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvStd);
                this.columnComUnitCode = new global::System.Data.DataColumn("ComUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComUnitCode);
                this.columnComUnitName = new global::System.Data.DataColumn("ComUnitName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComUnitName);
                this.columnIsRem = new global::System.Data.DataColumn("IsRem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsRem);
                this.columnPolice = new global::System.Data.DataColumn("Police", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPolice);
                this.columnFree1 = new global::System.Data.DataColumn("Free1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree1);
                this.columnFree2 = new global::System.Data.DataColumn("Free2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree2);
                this.columnFree3 = new global::System.Data.DataColumn("Free3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree3);
                this.columnFree4 = new global::System.Data.DataColumn("Free4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree4);
                this.columnFree5 = new global::System.Data.DataColumn("Free5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree5);
                this.columnFree6 = new global::System.Data.DataColumn("Free6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree6);
                this.columnFree7 = new global::System.Data.DataColumn("Free7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree7);
                this.columnFree8 = new global::System.Data.DataColumn("Free8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree8);
                this.columnFree9 = new global::System.Data.DataColumn("Free9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree9);
                this.columnFree10 = new global::System.Data.DataColumn("Free10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree10);
                this.columnPlanner = new global::System.Data.DataColumn("Planner", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanner);
                this.columnPlannerName = new global::System.Data.DataColumn("PlannerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlannerName);
                this.columnInvDefine1 = new global::System.Data.DataColumn("InvDefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine1);
                this.columnInvDefine2 = new global::System.Data.DataColumn("InvDefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine2);
                this.columnInvDefine3 = new global::System.Data.DataColumn("InvDefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine3);
                this.columnInvDefine4 = new global::System.Data.DataColumn("InvDefine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine4);
                this.columnInvDefine5 = new global::System.Data.DataColumn("InvDefine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine5);
                this.columnInvDefine6 = new global::System.Data.DataColumn("InvDefine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine6);
                this.columnInvDefine7 = new global::System.Data.DataColumn("InvDefine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine7);
                this.columnInvDefine8 = new global::System.Data.DataColumn("InvDefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine8);
                this.columnInvDefine9 = new global::System.Data.DataColumn("InvDefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine9);
                this.columnInvDefine10 = new global::System.Data.DataColumn("InvDefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine10);
                this.columnInvDefine11 = new global::System.Data.DataColumn("InvDefine11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine11);
                this.columnInvDefine12 = new global::System.Data.DataColumn("InvDefine12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine12);
                this.columnInvDefine13 = new global::System.Data.DataColumn("InvDefine13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine13);
                this.columnInvDefine14 = new global::System.Data.DataColumn("InvDefine14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine14);
                this.columnInvDefine15 = new global::System.Data.DataColumn("InvDefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine15);
                this.columnInvDefine16 = new global::System.Data.DataColumn("InvDefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine16);
                this.columnBasEngineerFigNo = new global::System.Data.DataColumn("BasEngineerFigNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBasEngineerFigNo);
                this.columnMinQty = new global::System.Data.DataColumn("MinQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinQty);
                this.columnMulQty = new global::System.Data.DataColumn("MulQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMulQty);
                this.columnFixQty = new global::System.Data.DataColumn("FixQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFixQty);
                this.columnSafeQty = new global::System.Data.DataColumn("SafeQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSafeQty);
                this.columnSoId = new global::System.Data.DataColumn("SoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoId);
                base.Columns.Add("DemandCode", typeof(string));
                base.Columns.Add("ProcQty", typeof(decimal));
                base.Columns.Add("SupplyingPCode", typeof(string));
                base.Columns.Add("SupplyingRCode", typeof(string));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("NetDemandDsKey1", new global::System.Data.DataColumn[] {
                                this.columnDemandId}, true));
                this.columnDemandId.AutoIncrement = true;
                this.columnDemandId.AllowDBNull = false;
                this.columnDemandId.Unique = true;
                this.columnSoType.DefaultValue = ((byte)(0));
                this.columnSoDId.DefaultValue = 0;
                this.columnPlanQty.DefaultValue = ((decimal)(0));
                this.columnCrdQty.DefaultValue = ((decimal)(0));
                this.columnUfts.ReadOnly = true;
                this.columnManualFlag.DefaultValue = true;
                this.columnDelFlag.DefaultValue = false;
                this.columnModifyFlag.DefaultValue = false;
                this.columnSrpSoType.DefaultValue = ((byte)(0));
                this.columnStatus.DefaultValue = ((byte)(0));
                this.columnSoId.DefaultValue = 0;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public NetDemandRow NewNetDemandRow() {
                return ((NetDemandRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new NetDemandRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(NetDemandRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.NetDemandRowChanged != null)) {
                    this.NetDemandRowChanged(this, new NetDemandRowChangeEvent(((NetDemandRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.NetDemandRowChanging != null)) {
                    this.NetDemandRowChanging(this, new NetDemandRowChangeEvent(((NetDemandRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.NetDemandRowDeleted != null)) {
                    this.NetDemandRowDeleted(this, new NetDemandRowChangeEvent(((NetDemandRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.NetDemandRowDeleting != null)) {
                    this.NetDemandRowDeleting(this, new NetDemandRowChangeEvent(((NetDemandRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveNetDemandRow(NetDemandRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                NetDemandDs ds = new NetDemandDs();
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
                attribute2.FixedValue = "NetDemandDataTable";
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
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class NetDemandRow : global::System.Data.DataRow {
            
            private NetDemandDataTable tableNetDemand;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal NetDemandRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableNetDemand = ((NetDemandDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandId {
                get {
                    return ((int)(this[this.tableNetDemand.DemandIdColumn]));
                }
                set {
                    this[this.tableNetDemand.DemandIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.PartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SoType {
                get {
                    try {
                        return ((byte)(this[this.tableNetDemand.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoDId {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanCode {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.PlanCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“PlanCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.PlanCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableNetDemand.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“DueDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.DueDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableNetDemand.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“StartDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.StartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PlanQty {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.PlanQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“PlanQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.PlanQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CrdQty {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.CrdQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“CrdQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.CrdQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SupplyType {
                get {
                    try {
                        return ((byte)(this[this.tableNetDemand.SupplyTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SupplyType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SupplyTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SchId {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.SchIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SchId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SchIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableNetDemand.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableNetDemand.LUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“LUSD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.LUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableNetDemand.LUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“LUCD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.LUCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ManualFlag {
                get {
                    try {
                        return ((bool)(this[this.tableNetDemand.ManualFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“ManualFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.ManualFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DelFlag {
                get {
                    try {
                        return ((bool)(this[this.tableNetDemand.DelFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“DelFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.DelFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ModifyFlag {
                get {
                    try {
                        return ((bool)(this[this.tableNetDemand.ModifyFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“ModifyFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.ModifyFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SrpSoDId {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.SrpSoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SrpSoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SrpSoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SrpSoType {
                get {
                    try {
                        return ((byte)(this[this.tableNetDemand.SrpSoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SrpSoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SrpSoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjectId {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.ProjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“ProjectId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.ProjectIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tableNetDemand.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FirmDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableNetDemand.FirmDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“FirmDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.FirmDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FirmUser {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.FirmUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“FirmUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.FirmUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OnHand {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.OnHandColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“OnHand”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.OnHandColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OnOrder {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.OnOrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“OnOrder”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.OnOrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OnAllocate {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.OnAllocateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“OnAllocate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.OnAllocateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CusCode {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.CusCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“CusCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.CusCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CusName {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.CusNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“CusName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.CusNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvAddCode {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvAddCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvAddCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvAddCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvName {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvStd {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvStdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvStd”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvStdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.ComUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“ComUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.ComUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComUnitName {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.ComUnitNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“ComUnitName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.ComUnitNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRem {
                get {
                    try {
                        return ((bool)(this[this.tableNetDemand.IsRemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“IsRem”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.IsRemColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Police {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.PoliceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Police”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.PoliceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.Free10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Planner {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.PlannerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“Planner”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.PlannerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlannerName {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.PlannerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“PlannerName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.PlannerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine1 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine2 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine3 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine4 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine5 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine6 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine7 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine8 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine9 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine10 {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.InvDefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvDefine11 {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.InvDefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvDefine12 {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.InvDefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InvDefine13 {
                get {
                    try {
                        return ((double)(this[this.tableNetDemand.InvDefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InvDefine14 {
                get {
                    try {
                        return ((double)(this[this.tableNetDemand.InvDefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvDefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableNetDemand.InvDefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvDefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableNetDemand.InvDefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“InvDefine16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.InvDefine16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BasEngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tableNetDemand.BasEngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“BasEngineerFigNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.BasEngineerFigNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MinQty {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.MinQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“MinQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.MinQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MulQty {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.MulQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“MulQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.MulQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FixQty {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.FixQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“FixQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.FixQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal SafeQty {
                get {
                    try {
                        return ((decimal)(this[this.tableNetDemand.SafeQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SafeQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SafeQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoId {
                get {
                    try {
                        return ((int)(this[this.tableNetDemand.SoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“NetDemand”中列“SoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableNetDemand.SoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tableNetDemand.PartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tableNetDemand.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tableNetDemand.SoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tableNetDemand.SoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tableNetDemand.SoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                this[this.tableNetDemand.SoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tableNetDemand.SoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tableNetDemand.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tableNetDemand.SoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tableNetDemand.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanCodeNull() {
                return this.IsNull(this.tableNetDemand.PlanCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanCodeNull() {
                this[this.tableNetDemand.PlanCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tableNetDemand.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tableNetDemand.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tableNetDemand.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tableNetDemand.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanQtyNull() {
                return this.IsNull(this.tableNetDemand.PlanQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanQtyNull() {
                this[this.tableNetDemand.PlanQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrdQtyNull() {
                return this.IsNull(this.tableNetDemand.CrdQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCrdQtyNull() {
                this[this.tableNetDemand.CrdQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplyTypeNull() {
                return this.IsNull(this.tableNetDemand.SupplyTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplyTypeNull() {
                this[this.tableNetDemand.SupplyTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSchIdNull() {
                return this.IsNull(this.tableNetDemand.SchIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSchIdNull() {
                this[this.tableNetDemand.SchIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableNetDemand.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableNetDemand.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUSDNull() {
                return this.IsNull(this.tableNetDemand.LUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUSDNull() {
                this[this.tableNetDemand.LUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUCDNull() {
                return this.IsNull(this.tableNetDemand.LUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUCDNull() {
                this[this.tableNetDemand.LUCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualFlagNull() {
                return this.IsNull(this.tableNetDemand.ManualFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualFlagNull() {
                this[this.tableNetDemand.ManualFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDelFlagNull() {
                return this.IsNull(this.tableNetDemand.DelFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDelFlagNull() {
                this[this.tableNetDemand.DelFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyFlagNull() {
                return this.IsNull(this.tableNetDemand.ModifyFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyFlagNull() {
                this[this.tableNetDemand.ModifyFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSrpSoDIdNull() {
                return this.IsNull(this.tableNetDemand.SrpSoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSrpSoDIdNull() {
                this[this.tableNetDemand.SrpSoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSrpSoTypeNull() {
                return this.IsNull(this.tableNetDemand.SrpSoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSrpSoTypeNull() {
                this[this.tableNetDemand.SrpSoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProjectIdNull() {
                return this.IsNull(this.tableNetDemand.ProjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProjectIdNull() {
                this[this.tableNetDemand.ProjectIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableNetDemand.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableNetDemand.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFirmDateNull() {
                return this.IsNull(this.tableNetDemand.FirmDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFirmDateNull() {
                this[this.tableNetDemand.FirmDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFirmUserNull() {
                return this.IsNull(this.tableNetDemand.FirmUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFirmUserNull() {
                this[this.tableNetDemand.FirmUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOnHandNull() {
                return this.IsNull(this.tableNetDemand.OnHandColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOnHandNull() {
                this[this.tableNetDemand.OnHandColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOnOrderNull() {
                return this.IsNull(this.tableNetDemand.OnOrderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOnOrderNull() {
                this[this.tableNetDemand.OnOrderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOnAllocateNull() {
                return this.IsNull(this.tableNetDemand.OnAllocateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOnAllocateNull() {
                this[this.tableNetDemand.OnAllocateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCusCodeNull() {
                return this.IsNull(this.tableNetDemand.CusCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCusCodeNull() {
                this[this.tableNetDemand.CusCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCusNameNull() {
                return this.IsNull(this.tableNetDemand.CusNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCusNameNull() {
                this[this.tableNetDemand.CusNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableNetDemand.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableNetDemand.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvAddCodeNull() {
                return this.IsNull(this.tableNetDemand.InvAddCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvAddCodeNull() {
                this[this.tableNetDemand.InvAddCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvNameNull() {
                return this.IsNull(this.tableNetDemand.InvNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvNameNull() {
                this[this.tableNetDemand.InvNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvStdNull() {
                return this.IsNull(this.tableNetDemand.InvStdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvStdNull() {
                this[this.tableNetDemand.InvStdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComUnitCodeNull() {
                return this.IsNull(this.tableNetDemand.ComUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComUnitCodeNull() {
                this[this.tableNetDemand.ComUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComUnitNameNull() {
                return this.IsNull(this.tableNetDemand.ComUnitNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComUnitNameNull() {
                this[this.tableNetDemand.ComUnitNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsRemNull() {
                return this.IsNull(this.tableNetDemand.IsRemColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsRemNull() {
                this[this.tableNetDemand.IsRemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPoliceNull() {
                return this.IsNull(this.tableNetDemand.PoliceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPoliceNull() {
                this[this.tableNetDemand.PoliceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tableNetDemand.Free1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tableNetDemand.Free1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tableNetDemand.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tableNetDemand.Free2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tableNetDemand.Free3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tableNetDemand.Free3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tableNetDemand.Free4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tableNetDemand.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tableNetDemand.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tableNetDemand.Free5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tableNetDemand.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tableNetDemand.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tableNetDemand.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tableNetDemand.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tableNetDemand.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tableNetDemand.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tableNetDemand.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tableNetDemand.Free9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tableNetDemand.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tableNetDemand.Free10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlannerNull() {
                return this.IsNull(this.tableNetDemand.PlannerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlannerNull() {
                this[this.tableNetDemand.PlannerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlannerNameNull() {
                return this.IsNull(this.tableNetDemand.PlannerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlannerNameNull() {
                this[this.tableNetDemand.PlannerNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine1Null() {
                return this.IsNull(this.tableNetDemand.InvDefine1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine1Null() {
                this[this.tableNetDemand.InvDefine1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine2Null() {
                return this.IsNull(this.tableNetDemand.InvDefine2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine2Null() {
                this[this.tableNetDemand.InvDefine2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine3Null() {
                return this.IsNull(this.tableNetDemand.InvDefine3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine3Null() {
                this[this.tableNetDemand.InvDefine3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine4Null() {
                return this.IsNull(this.tableNetDemand.InvDefine4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine4Null() {
                this[this.tableNetDemand.InvDefine4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine5Null() {
                return this.IsNull(this.tableNetDemand.InvDefine5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine5Null() {
                this[this.tableNetDemand.InvDefine5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine6Null() {
                return this.IsNull(this.tableNetDemand.InvDefine6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine6Null() {
                this[this.tableNetDemand.InvDefine6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine7Null() {
                return this.IsNull(this.tableNetDemand.InvDefine7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine7Null() {
                this[this.tableNetDemand.InvDefine7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine8Null() {
                return this.IsNull(this.tableNetDemand.InvDefine8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine8Null() {
                this[this.tableNetDemand.InvDefine8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine9Null() {
                return this.IsNull(this.tableNetDemand.InvDefine9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine9Null() {
                this[this.tableNetDemand.InvDefine9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine10Null() {
                return this.IsNull(this.tableNetDemand.InvDefine10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine10Null() {
                this[this.tableNetDemand.InvDefine10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine11Null() {
                return this.IsNull(this.tableNetDemand.InvDefine11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine11Null() {
                this[this.tableNetDemand.InvDefine11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine12Null() {
                return this.IsNull(this.tableNetDemand.InvDefine12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine12Null() {
                this[this.tableNetDemand.InvDefine12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine13Null() {
                return this.IsNull(this.tableNetDemand.InvDefine13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine13Null() {
                this[this.tableNetDemand.InvDefine13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine14Null() {
                return this.IsNull(this.tableNetDemand.InvDefine14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine14Null() {
                this[this.tableNetDemand.InvDefine14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine15Null() {
                return this.IsNull(this.tableNetDemand.InvDefine15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine15Null() {
                this[this.tableNetDemand.InvDefine15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine16Null() {
                return this.IsNull(this.tableNetDemand.InvDefine16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine16Null() {
                this[this.tableNetDemand.InvDefine16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasEngineerFigNoNull() {
                return this.IsNull(this.tableNetDemand.BasEngineerFigNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasEngineerFigNoNull() {
                this[this.tableNetDemand.BasEngineerFigNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinQtyNull() {
                return this.IsNull(this.tableNetDemand.MinQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinQtyNull() {
                this[this.tableNetDemand.MinQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMulQtyNull() {
                return this.IsNull(this.tableNetDemand.MulQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMulQtyNull() {
                this[this.tableNetDemand.MulQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFixQtyNull() {
                return this.IsNull(this.tableNetDemand.FixQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFixQtyNull() {
                this[this.tableNetDemand.FixQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSafeQtyNull() {
                return this.IsNull(this.tableNetDemand.SafeQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSafeQtyNull() {
                this[this.tableNetDemand.SafeQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoIdNull() {
                return this.IsNull(this.tableNetDemand.SoIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoIdNull() {
                this[this.tableNetDemand.SoIdColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
