#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MOProcessBaseDataDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class MOProcessBaseDataDs : global::System.Data.DataSet {
        private MOProcessBaseDataDataTable tableMOProcessBaseData;
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MOProcessBaseDataDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected MOProcessBaseDataDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
                if ((ds.Tables["MOProcessBaseData"] != null)) {
                    base.Tables.Add(new MOProcessBaseDataDataTable(ds.Tables["MOProcessBaseData"]));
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MOProcessBaseDataDataTable MOProcessBaseData {
            get {
                return this.tableMOProcessBaseData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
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
            MOProcessBaseDataDs cln = ((MOProcessBaseDataDs)(base.Clone()));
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
                if ((ds.Tables["MOProcessBaseData"] != null)) {
                    base.Tables.Add(new MOProcessBaseDataDataTable(ds.Tables["MOProcessBaseData"]));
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
            this.tableMOProcessBaseData = ((MOProcessBaseDataDataTable)(base.Tables["MOProcessBaseData"]));
            if ((initTable == true)) {
                if ((this.tableMOProcessBaseData != null)) {
                    this.tableMOProcessBaseData.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MOProcessBaseDataDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MOProcessBaseDataDs.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableMOProcessBaseData = new MOProcessBaseDataDataTable();
            base.Tables.Add(this.tableMOProcessBaseData);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMOProcessBaseData() {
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
            MOProcessBaseDataDs ds = new MOProcessBaseDataDs();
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
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class MOProcessBaseDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnMoCode;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnDueDate;
            
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnMDeptCode;
            
            private global::System.Data.DataColumn columnDeptName;
            
            private global::System.Data.DataColumn columnSoDId;
            
            private global::System.Data.DataColumn columnSoCode;
            
            private global::System.Data.DataColumn columnSoSeq;
            
            private global::System.Data.DataColumn columnPartId;
            
            private global::System.Data.DataColumn columnInvCode;
            
            private global::System.Data.DataColumn columnInvName;
            
            private global::System.Data.DataColumn columnInvStd;
            
            private global::System.Data.DataColumn columnInvAddCode;
            
            private global::System.Data.DataColumn columnTestStyle;
            
            private global::System.Data.DataColumn columnInvFree_1;
            
            private global::System.Data.DataColumn columnInvFree_2;
            
            private global::System.Data.DataColumn columnInvFree_3;
            
            private global::System.Data.DataColumn columnInvFree_4;
            
            private global::System.Data.DataColumn columnInvFree_5;
            
            private global::System.Data.DataColumn columnInvFree_6;
            
            private global::System.Data.DataColumn columnInvFree_7;
            
            private global::System.Data.DataColumn columnInvFree_8;
            
            private global::System.Data.DataColumn columnInvFree_9;
            
            private global::System.Data.DataColumn columnInvFree_10;
            
            private global::System.Data.DataColumn columnInvDefine_1;
            
            private global::System.Data.DataColumn columnInvDefine_2;
            
            private global::System.Data.DataColumn columnInvDefine_3;
            
            private global::System.Data.DataColumn columnInvDefine_4;
            
            private global::System.Data.DataColumn columnInvDefine_5;
            
            private global::System.Data.DataColumn columnInvDefine_6;
            
            private global::System.Data.DataColumn columnInvDefine_7;
            
            private global::System.Data.DataColumn columnInvDefine_8;
            
            private global::System.Data.DataColumn columnInvDefine_9;
            
            private global::System.Data.DataColumn columnInvDefine_10;
            
            private global::System.Data.DataColumn columnInvDefine_11;
            
            private global::System.Data.DataColumn columnInvDefine_12;
            
            private global::System.Data.DataColumn columnInvDefine_13;
            
            private global::System.Data.DataColumn columnInvDefine_14;
            
            private global::System.Data.DataColumn columnInvDefine_15;
            
            private global::System.Data.DataColumn columnInvDefine_16;
            
            private global::System.Data.DataColumn columnUnitId;
            
            private global::System.Data.DataColumn columnUnitCode;
            
            private global::System.Data.DataColumn columnMoLotCode;
            
            private global::System.Data.DataColumn columnAuxUnitId;
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnAuxQty;
            
            private global::System.Data.DataColumn columnDeclaredQty;
            
            private global::System.Data.DataColumn columnQualifiedInQty;
            
            private global::System.Data.DataColumn columnUnQualifiedInQty;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnOrgStatus;
            
            private global::System.Data.DataColumn columnSfcFlag;
            
            private global::System.Data.DataColumn columnCrpFlag;
            
            private global::System.Data.DataColumn columnDDefine_22;
            
            private global::System.Data.DataColumn columnDDefine_23;
            
            private global::System.Data.DataColumn columnDDefine_24;
            
            private global::System.Data.DataColumn columnDDefine_25;
            
            private global::System.Data.DataColumn columnDDefine_26;
            
            private global::System.Data.DataColumn columnDDefine_27;
            
            private global::System.Data.DataColumn columnDDefine_28;
            
            private global::System.Data.DataColumn columnDDefine_29;
            
            private global::System.Data.DataColumn columnDDefine_30;
            
            private global::System.Data.DataColumn columnDDefine_31;
            
            private global::System.Data.DataColumn columnDDefine_32;
            
            private global::System.Data.DataColumn columnDDefine_33;
            
            private global::System.Data.DataColumn columnDDefine_34;
            
            private global::System.Data.DataColumn columnDDefine_35;
            
            private global::System.Data.DataColumn columnDDefine_36;
            
            private global::System.Data.DataColumn columnDDefine_37;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnBomType;
            
            private global::System.Data.DataColumn columnbomversion;
            
            private global::System.Data.DataColumn columnVersionDesc;
            
            private global::System.Data.DataColumn columnbomvd;
            
            private global::System.Data.DataColumn columnbomicode;
            
            private global::System.Data.DataColumn columnbomidesc;
            
            private global::System.Data.DataColumn columnRountingType;
            
            private global::System.Data.DataColumn columnsfcversion;
            
            private global::System.Data.DataColumn columnsfcverdesc;
            
            private global::System.Data.DataColumn columnVersionEffDate;
            
            private global::System.Data.DataColumn columnIdentCode;
            
            private global::System.Data.DataColumn columnIdentDesc;
            
            private global::System.Data.DataColumn columnWcCode;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnMoClass;
            
            private global::System.Data.DataColumn columnMotypeCode;
            
            private global::System.Data.DataColumn columnMotypeDesc;

            private global::System.Data.DataColumn columnFlag;

            private global::System.Data.DataColumn columnselcol;

            private global::System.Data.DataColumn columnDStatus;

            private global::System.Data.DataColumn columnDBomType;

            private global::System.Data.DataColumn columnDRountingType;

            private global::System.Data.DataColumn columnDMoClass;

            private global::System.Data.DataColumn columnMrpQty;

            private global::System.Data.DataColumn columnSoType;

            private global::System.Data.DataColumn columnDSoType;

            private global::System.Data.DataColumn columncalendarid;

            private global::System.Data.DataColumn columnufts1;

            private global::System.Data.DataColumn columnPlanCode;

            private global::System.Data.DataColumn columnOrdFlag;

            private global::System.Data.DataColumn columnReasonCode;

            private global::System.Data.DataColumn columnReasonDesc;

            private global::System.Data.DataColumn columnQcFlag;

            private global::System.Data.DataColumn columnBasEngineerFigNo;

            private global::System.Data.DataColumn columnDailyQty;

            private global::System.Data.DataColumn columnDays;

            private global::System.Data.DataColumn columnAuxDailyQty;

            private global::System.Data.DataColumn columnVerifyState;

            private global::System.Data.DataColumn columnReturnCount;

            private global::System.Data.DataColumn columniswfcontrolled;

            private global::System.Data.DataColumn columnufts2;

            private global::System.Data.DataColumn columnSourceQCId;

            private global::System.Data.DataColumn columnSourceQCDId;

            private global::System.Data.DataColumn columnAuditStatus;

            private global::System.Data.DataColumn columnOrgClsDate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOProcessBaseDataDataTable() {
                this.TableName = "MOProcessBaseData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MOProcessBaseDataDataTable(global::System.Data.DataTable table) {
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
            protected MOProcessBaseDataDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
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
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MDeptCodeColumn {
                get {
                    return this.columnMDeptCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeptNameColumn {
                get {
                    return this.columnDeptName;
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
            public global::System.Data.DataColumn PartIdColumn {
                get {
                    return this.columnPartId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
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
            public global::System.Data.DataColumn InvAddCodeColumn {
                get {
                    return this.columnInvAddCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TestStyleColumn {
                get {
                    return this.columnTestStyle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_1Column {
                get {
                    return this.columnInvFree_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_2Column {
                get {
                    return this.columnInvFree_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_3Column {
                get {
                    return this.columnInvFree_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_4Column {
                get {
                    return this.columnInvFree_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_5Column {
                get {
                    return this.columnInvFree_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_6Column {
                get {
                    return this.columnInvFree_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_7Column {
                get {
                    return this.columnInvFree_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_8Column {
                get {
                    return this.columnInvFree_8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_9Column {
                get {
                    return this.columnInvFree_9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_10Column {
                get {
                    return this.columnInvFree_10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_1Column {
                get {
                    return this.columnInvDefine_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_2Column {
                get {
                    return this.columnInvDefine_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_3Column {
                get {
                    return this.columnInvDefine_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_4Column {
                get {
                    return this.columnInvDefine_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_5Column {
                get {
                    return this.columnInvDefine_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_6Column {
                get {
                    return this.columnInvDefine_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_7Column {
                get {
                    return this.columnInvDefine_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_8Column {
                get {
                    return this.columnInvDefine_8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_9Column {
                get {
                    return this.columnInvDefine_9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_10Column {
                get {
                    return this.columnInvDefine_10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_11Column {
                get {
                    return this.columnInvDefine_11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_12Column {
                get {
                    return this.columnInvDefine_12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_13Column {
                get {
                    return this.columnInvDefine_13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_14Column {
                get {
                    return this.columnInvDefine_14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_15Column {
                get {
                    return this.columnInvDefine_15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_16Column {
                get {
                    return this.columnInvDefine_16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnitIdColumn {
                get {
                    return this.columnUnitId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnitCodeColumn {
                get {
                    return this.columnUnitCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoLotCodeColumn {
                get {
                    return this.columnMoLotCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxUnitIdColumn {
                get {
                    return this.columnAuxUnitId;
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
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeclaredQtyColumn {
                get {
                    return this.columnDeclaredQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedInQtyColumn {
                get {
                    return this.columnQualifiedInQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnQualifiedInQtyColumn {
                get {
                    return this.columnUnQualifiedInQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgStatusColumn {
                get {
                    return this.columnOrgStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SfcFlagColumn {
                get {
                    return this.columnSfcFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CrpFlagColumn {
                get {
                    return this.columnCrpFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_22Column {
                get {
                    return this.columnDDefine_22;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_23Column {
                get {
                    return this.columnDDefine_23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_24Column {
                get {
                    return this.columnDDefine_24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_25Column {
                get {
                    return this.columnDDefine_25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_26Column {
                get {
                    return this.columnDDefine_26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_27Column {
                get {
                    return this.columnDDefine_27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_28Column {
                get {
                    return this.columnDDefine_28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_29Column {
                get {
                    return this.columnDDefine_29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_30Column {
                get {
                    return this.columnDDefine_30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_31Column {
                get {
                    return this.columnDDefine_31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_32Column {
                get {
                    return this.columnDDefine_32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_33Column {
                get {
                    return this.columnDDefine_33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_34Column {
                get {
                    return this.columnDDefine_34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_35Column {
                get {
                    return this.columnDDefine_35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_36Column {
                get {
                    return this.columnDDefine_36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_37Column {
                get {
                    return this.columnDDefine_37;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomTypeColumn {
                get {
                    return this.columnBomType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bomversionColumn {
                get {
                    return this.columnbomversion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionDescColumn {
                get {
                    return this.columnVersionDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bomvdColumn {
                get {
                    return this.columnbomvd;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bomicodeColumn {
                get {
                    return this.columnbomicode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bomidescColumn {
                get {
                    return this.columnbomidesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RountingTypeColumn {
                get {
                    return this.columnRountingType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sfcversionColumn {
                get {
                    return this.columnsfcversion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn sfcverdescColumn {
                get {
                    return this.columnsfcverdesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionEffDateColumn {
                get {
                    return this.columnVersionEffDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdentCodeColumn {
                get {
                    return this.columnIdentCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdentDescColumn {
                get {
                    return this.columnIdentDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcCodeColumn {
                get {
                    return this.columnWcCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoClassColumn {
                get {
                    return this.columnMoClass;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MotypeCodeColumn {
                get {
                    return this.columnMotypeCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MotypeDescColumn {
                get {
                    return this.columnMotypeDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FlagColumn {
                get {
                    return this.columnFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn selcolColumn {
                get {
                    return this.columnselcol;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DStatusColumn {
                get {
                    return this.columnDStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBomTypeColumn {
                get {
                    return this.columnDBomType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DRountingTypeColumn {
                get {
                    return this.columnDRountingType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DMoClassColumn {
                get {
                    return this.columnDMoClass;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MrpQtyColumn {
                get {
                    return this.columnMrpQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoTypeColumn {
                get {
                    return this.columnSoType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DSoTypeColumn {
                get {
                    return this.columnDSoType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn calendaridColumn {
                get {
                    return this.columncalendarid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ufts1Column {
                get {
                    return this.columnufts1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanCodeColumn {
                get {
                    return this.columnPlanCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrdFlagColumn {
                get {
                    return this.columnOrdFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonDescColumn {
                get {
                    return this.columnReasonDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcFlagColumn {
                get {
                    return this.columnQcFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BasEngineerFigNoColumn {
                get {
                    return this.columnBasEngineerFigNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DailyQtyColumn {
                get {
                    return this.columnDailyQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DaysColumn {
                get {
                    return this.columnDays;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxDailyQtyColumn {
                get {
                    return this.columnAuxDailyQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VerifyStateColumn {
                get {
                    return this.columnVerifyState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReturnCountColumn {
                get {
                    return this.columnReturnCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iswfcontrolledColumn {
                get {
                    return this.columniswfcontrolled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ufts2Column {
                get {
                    return this.columnufts2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCIdColumn {
                get {
                    return this.columnSourceQCId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCDIdColumn {
                get {
                    return this.columnSourceQCDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuditStatusColumn {
                get {
                    return this.columnAuditStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgClsDateColumn {
                get {
                    return this.columnOrgClsDate;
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
            public MOProcessBaseDataRow this[int index] {
                get {
                    return ((MOProcessBaseDataRow)(this.Rows[index]));
                }
            }
            
            public event MOProcessBaseDataRowChangeEventHandler MOProcessBaseDataRowChanging;
            
            public event MOProcessBaseDataRowChangeEventHandler MOProcessBaseDataRowChanged;
            
            public event MOProcessBaseDataRowChangeEventHandler MOProcessBaseDataRowDeleting;
            
            public event MOProcessBaseDataRowChangeEventHandler MOProcessBaseDataRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMOProcessBaseDataRow(MOProcessBaseDataRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOProcessBaseDataRow AddMOProcessBaseDataRow(string MoCode, System.DateTime StartDate, System.DateTime DueDate, int SortSeq, string MDeptCode, string DeptName, int SoDId, string SoCode, int SoSeq, int PartId, string InvCode, string InvName, string InvStd, string InvAddCode, short TestStyle, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, string InvDefine_1, string InvDefine_2, string InvDefine_3, string InvDefine_4, string InvDefine_5, string InvDefine_6, string InvDefine_7, string InvDefine_8, string InvDefine_9, string InvDefine_10, int InvDefine_11, int InvDefine_12, double InvDefine_13, double InvDefine_14, System.DateTime InvDefine_15, System.DateTime InvDefine_16, string UnitId, string UnitCode, string MoLotCode, string AuxUnitId, string AuxUnitCode, decimal ChangeRate, decimal Qty, decimal AuxQty, decimal DeclaredQty, decimal QualifiedInQty, decimal UnQualifiedInQty, byte Status, byte OrgStatus, bool SfcFlag, bool CrpFlag, string DDefine_22, string DDefine_23, string DDefine_24, string DDefine_25, double DDefine_26, double DDefine_27, string DDefine_28, string DDefine_29, string DDefine_30, string DDefine_31, string DDefine_32, string DDefine_33, int DDefine_34, int DDefine_35, System.DateTime DDefine_36, System.DateTime DDefine_37, string Ufts, int BomType, int bomversion, string VersionDesc, System.DateTime bomvd, string bomicode, string bomidesc, int RountingType, int sfcversion, string sfcverdesc, System.DateTime VersionEffDate, string IdentCode, string IdentDesc, string WcCode, string Description, int MoClass, string MotypeCode, string MotypeDesc, bool Flag, string selcol, string DStatus, string DBomType, string DRountingType, string DMoClass, decimal MrpQty, int SoType, string DSoType, int calendarid, byte[] ufts1, string PlanCode, bool OrdFlag, string ReasonCode, string ReasonDesc, string QcFlag, string BasEngineerFigNo, decimal DailyQty, short Days, decimal AuxDailyQty, short VerifyState, int ReturnCount, short iswfcontrolled, byte[] ufts2, int SourceQCId, int SourceQCDId, short AuditStatus, System.DateTime OrgClsDate) {
                MOProcessBaseDataRow rowMOProcessBaseDataRow = ((MOProcessBaseDataRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        MoCode,
                        StartDate,
                        DueDate,
                        null,
                        SortSeq,
                        MDeptCode,
                        DeptName,
                        SoDId,
                        SoCode,
                        SoSeq,
                        PartId,
                        InvCode,
                        InvName,
                        InvStd,
                        InvAddCode,
                        TestStyle,
                        InvFree_1,
                        InvFree_2,
                        InvFree_3,
                        InvFree_4,
                        InvFree_5,
                        InvFree_6,
                        InvFree_7,
                        InvFree_8,
                        InvFree_9,
                        InvFree_10,
                        InvDefine_1,
                        InvDefine_2,
                        InvDefine_3,
                        InvDefine_4,
                        InvDefine_5,
                        InvDefine_6,
                        InvDefine_7,
                        InvDefine_8,
                        InvDefine_9,
                        InvDefine_10,
                        InvDefine_11,
                        InvDefine_12,
                        InvDefine_13,
                        InvDefine_14,
                        InvDefine_15,
                        InvDefine_16,
                        UnitId,
                        UnitCode,
                        MoLotCode,
                        AuxUnitId,
                        AuxUnitCode,
                        ChangeRate,
                        Qty,
                        AuxQty,
                        DeclaredQty,
                        QualifiedInQty,
                        UnQualifiedInQty,
                        Status,
                        OrgStatus,
                        SfcFlag,
                        CrpFlag,
                        DDefine_22,
                        DDefine_23,
                        DDefine_24,
                        DDefine_25,
                        DDefine_26,
                        DDefine_27,
                        DDefine_28,
                        DDefine_29,
                        DDefine_30,
                        DDefine_31,
                        DDefine_32,
                        DDefine_33,
                        DDefine_34,
                        DDefine_35,
                        DDefine_36,
                        DDefine_37,
                        Ufts,
                        BomType,
                        bomversion,
                        VersionDesc,
                        bomvd,
                        bomicode,
                        bomidesc,
                        RountingType,
                        sfcversion,
                        sfcverdesc,
                        VersionEffDate,
                        IdentCode,
                        IdentDesc,
                        WcCode,
                        Description,
                        MoClass,
                        MotypeCode,
                        MotypeDesc,
                        Flag,
                        selcol,
                        DStatus,
                        DBomType,
                        DRountingType,
                        DMoClass,
                        MrpQty,
                        SoType,
                        DSoType,
                        calendarid,
                        ufts1,
                        PlanCode,
                        OrdFlag,
                        ReasonCode,
                        ReasonDesc,
                        QcFlag,
                        BasEngineerFigNo,
                        DailyQty,
                        Days,
                        AuxDailyQty,
                        VerifyState,
                        ReturnCount,
                        iswfcontrolled,
                        ufts2,
                        SourceQCId,
                        SourceQCDId,
                        AuditStatus,
                        OrgClsDate};
                rowMOProcessBaseDataRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMOProcessBaseDataRow);
                return rowMOProcessBaseDataRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOProcessBaseDataRow FindByMoDId(int MoDId) {
                return ((MOProcessBaseDataRow)(this.Rows.Find(new object[] {
                            MoDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MOProcessBaseDataDataTable cln = ((MOProcessBaseDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MOProcessBaseDataDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoId = base.Columns["MoId"];
                this.columnMoCode = base.Columns["MoCode"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnMDeptCode = base.Columns["MDeptCode"];
                this.columnDeptName = base.Columns["DeptName"];
                this.columnSoDId = base.Columns["SoDId"];
                this.columnSoCode = base.Columns["SoCode"];
                this.columnSoSeq = base.Columns["SoSeq"];
                this.columnPartId = base.Columns["PartId"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnInvName = base.Columns["InvName"];
                this.columnInvStd = base.Columns["InvStd"];
                this.columnInvAddCode = base.Columns["InvAddCode"];
                this.columnTestStyle = base.Columns["TestStyle"];
                this.columnInvFree_1 = base.Columns["InvFree_1"];
                this.columnInvFree_2 = base.Columns["InvFree_2"];
                this.columnInvFree_3 = base.Columns["InvFree_3"];
                this.columnInvFree_4 = base.Columns["InvFree_4"];
                this.columnInvFree_5 = base.Columns["InvFree_5"];
                this.columnInvFree_6 = base.Columns["InvFree_6"];
                this.columnInvFree_7 = base.Columns["InvFree_7"];
                this.columnInvFree_8 = base.Columns["InvFree_8"];
                this.columnInvFree_9 = base.Columns["InvFree_9"];
                this.columnInvFree_10 = base.Columns["InvFree_10"];
                this.columnInvDefine_1 = base.Columns["InvDefine_1"];
                this.columnInvDefine_2 = base.Columns["InvDefine_2"];
                this.columnInvDefine_3 = base.Columns["InvDefine_3"];
                this.columnInvDefine_4 = base.Columns["InvDefine_4"];
                this.columnInvDefine_5 = base.Columns["InvDefine_5"];
                this.columnInvDefine_6 = base.Columns["InvDefine_6"];
                this.columnInvDefine_7 = base.Columns["InvDefine_7"];
                this.columnInvDefine_8 = base.Columns["InvDefine_8"];
                this.columnInvDefine_9 = base.Columns["InvDefine_9"];
                this.columnInvDefine_10 = base.Columns["InvDefine_10"];
                this.columnInvDefine_11 = base.Columns["InvDefine_11"];
                this.columnInvDefine_12 = base.Columns["InvDefine_12"];
                this.columnInvDefine_13 = base.Columns["InvDefine_13"];
                this.columnInvDefine_14 = base.Columns["InvDefine_14"];
                this.columnInvDefine_15 = base.Columns["InvDefine_15"];
                this.columnInvDefine_16 = base.Columns["InvDefine_16"];
                this.columnUnitId = base.Columns["UnitId"];
                this.columnUnitCode = base.Columns["UnitCode"];
                this.columnMoLotCode = base.Columns["MoLotCode"];
                this.columnAuxUnitId = base.Columns["AuxUnitId"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnQty = base.Columns["Qty"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnQualifiedInQty = base.Columns["QualifiedInQty"];
                this.columnUnQualifiedInQty = base.Columns["UnQualifiedInQty"];
                this.columnStatus = base.Columns["Status"];
                this.columnOrgStatus = base.Columns["OrgStatus"];
                this.columnSfcFlag = base.Columns["SfcFlag"];
                this.columnCrpFlag = base.Columns["CrpFlag"];
                this.columnDDefine_22 = base.Columns["DDefine_22"];
                this.columnDDefine_23 = base.Columns["DDefine_23"];
                this.columnDDefine_24 = base.Columns["DDefine_24"];
                this.columnDDefine_25 = base.Columns["DDefine_25"];
                this.columnDDefine_26 = base.Columns["DDefine_26"];
                this.columnDDefine_27 = base.Columns["DDefine_27"];
                this.columnDDefine_28 = base.Columns["DDefine_28"];
                this.columnDDefine_29 = base.Columns["DDefine_29"];
                this.columnDDefine_30 = base.Columns["DDefine_30"];
                this.columnDDefine_31 = base.Columns["DDefine_31"];
                this.columnDDefine_32 = base.Columns["DDefine_32"];
                this.columnDDefine_33 = base.Columns["DDefine_33"];
                this.columnDDefine_34 = base.Columns["DDefine_34"];
                this.columnDDefine_35 = base.Columns["DDefine_35"];
                this.columnDDefine_36 = base.Columns["DDefine_36"];
                this.columnDDefine_37 = base.Columns["DDefine_37"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnBomType = base.Columns["BomType"];
                this.columnbomversion = base.Columns["bomversion"];
                this.columnVersionDesc = base.Columns["VersionDesc"];
                this.columnbomvd = base.Columns["bomvd"];
                this.columnbomicode = base.Columns["bomicode"];
                this.columnbomidesc = base.Columns["bomidesc"];
                this.columnRountingType = base.Columns["RountingType"];
                this.columnsfcversion = base.Columns["sfcversion"];
                this.columnsfcverdesc = base.Columns["sfcverdesc"];
                this.columnVersionEffDate = base.Columns["VersionEffDate"];
                this.columnIdentCode = base.Columns["IdentCode"];
                this.columnIdentDesc = base.Columns["IdentDesc"];
                this.columnWcCode = base.Columns["WcCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnMoClass = base.Columns["MoClass"];
                this.columnMotypeCode = base.Columns["MotypeCode"];
                this.columnMotypeDesc = base.Columns["MotypeDesc"];
                this.columnFlag = base.Columns["Flag"];
                this.columnselcol = base.Columns["selcol"];
                this.columnDStatus = base.Columns["DStatus"];
                this.columnDBomType = base.Columns["DBomType"];
                this.columnDRountingType = base.Columns["DRountingType"];
                this.columnDMoClass = base.Columns["DMoClass"];
                this.columnMrpQty = base.Columns["MrpQty"];
                this.columnSoType = base.Columns["SoType"];
                this.columnDSoType = base.Columns["DSoType"];
                this.columncalendarid = base.Columns["calendarid"];
                this.columnufts1 = base.Columns["ufts1"];
                this.columnPlanCode = base.Columns["PlanCode"];
                this.columnOrdFlag = base.Columns["OrdFlag"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnReasonDesc = base.Columns["ReasonDesc"];
                this.columnQcFlag = base.Columns["QcFlag"];
                this.columnBasEngineerFigNo = base.Columns["BasEngineerFigNo"];
                this.columnDailyQty = base.Columns["DailyQty"];
                this.columnDays = base.Columns["Days"];
                this.columnAuxDailyQty = base.Columns["AuxDailyQty"];
                this.columnVerifyState = base.Columns["VerifyState"];
                this.columnReturnCount = base.Columns["ReturnCount"];
                this.columniswfcontrolled = base.Columns["iswfcontrolled"];
                this.columnufts2 = base.Columns["ufts2"];
                this.columnSourceQCId = base.Columns["SourceQCId"];
                this.columnSourceQCDId = base.Columns["SourceQCDId"];
                this.columnAuditStatus = base.Columns["AuditStatus"];
                this.columnOrgClsDate = base.Columns["OrgClsDate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoCode = new global::System.Data.DataColumn("MoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoCode);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnMDeptCode = new global::System.Data.DataColumn("MDeptCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMDeptCode);
                this.columnDeptName = new global::System.Data.DataColumn("DeptName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeptName);
                this.columnSoDId = new global::System.Data.DataColumn("SoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoDId);
                this.columnSoCode = new global::System.Data.DataColumn("SoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoCode);
                this.columnSoSeq = new global::System.Data.DataColumn("SoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoSeq);
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnInvName = new global::System.Data.DataColumn("InvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvName);
                this.columnInvStd = new global::System.Data.DataColumn("InvStd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvStd);
                this.columnInvAddCode = new global::System.Data.DataColumn("InvAddCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvAddCode);
                this.columnTestStyle = new global::System.Data.DataColumn("TestStyle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestStyle);
                this.columnInvFree_1 = new global::System.Data.DataColumn("InvFree_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_1);
                this.columnInvFree_2 = new global::System.Data.DataColumn("InvFree_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_2);
                this.columnInvFree_3 = new global::System.Data.DataColumn("InvFree_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_3);
                this.columnInvFree_4 = new global::System.Data.DataColumn("InvFree_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_4);
                this.columnInvFree_5 = new global::System.Data.DataColumn("InvFree_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_5);
                this.columnInvFree_6 = new global::System.Data.DataColumn("InvFree_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_6);
                this.columnInvFree_7 = new global::System.Data.DataColumn("InvFree_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_7);
                this.columnInvFree_8 = new global::System.Data.DataColumn("InvFree_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_8);
                this.columnInvFree_9 = new global::System.Data.DataColumn("InvFree_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_9);
                this.columnInvFree_10 = new global::System.Data.DataColumn("InvFree_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_10);
                this.columnInvDefine_1 = new global::System.Data.DataColumn("InvDefine_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_1);
                this.columnInvDefine_2 = new global::System.Data.DataColumn("InvDefine_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_2);
                this.columnInvDefine_3 = new global::System.Data.DataColumn("InvDefine_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_3);
                this.columnInvDefine_4 = new global::System.Data.DataColumn("InvDefine_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_4);
                this.columnInvDefine_5 = new global::System.Data.DataColumn("InvDefine_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_5);
                this.columnInvDefine_6 = new global::System.Data.DataColumn("InvDefine_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_6);
                this.columnInvDefine_7 = new global::System.Data.DataColumn("InvDefine_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_7);
                this.columnInvDefine_8 = new global::System.Data.DataColumn("InvDefine_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_8);
                this.columnInvDefine_9 = new global::System.Data.DataColumn("InvDefine_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_9);
                this.columnInvDefine_10 = new global::System.Data.DataColumn("InvDefine_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_10);
                this.columnInvDefine_11 = new global::System.Data.DataColumn("InvDefine_11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_11);
                this.columnInvDefine_12 = new global::System.Data.DataColumn("InvDefine_12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_12);
                this.columnInvDefine_13 = new global::System.Data.DataColumn("InvDefine_13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_13);
                this.columnInvDefine_14 = new global::System.Data.DataColumn("InvDefine_14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_14);
                this.columnInvDefine_15 = new global::System.Data.DataColumn("InvDefine_15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_15);
                this.columnInvDefine_16 = new global::System.Data.DataColumn("InvDefine_16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_16);
                this.columnUnitId = new global::System.Data.DataColumn("UnitId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitId);
                this.columnUnitCode = new global::System.Data.DataColumn("UnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitCode);
                this.columnMoLotCode = new global::System.Data.DataColumn("MoLotCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoLotCode);
                this.columnAuxUnitId = new global::System.Data.DataColumn("AuxUnitId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitId);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                this.columnDeclaredQty = new global::System.Data.DataColumn("DeclaredQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclaredQty);
                this.columnQualifiedInQty = new global::System.Data.DataColumn("QualifiedInQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedInQty);
                this.columnUnQualifiedInQty = new global::System.Data.DataColumn("UnQualifiedInQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnQualifiedInQty);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnOrgStatus = new global::System.Data.DataColumn("OrgStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgStatus);
                this.columnSfcFlag = new global::System.Data.DataColumn("SfcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSfcFlag);
                this.columnCrpFlag = new global::System.Data.DataColumn("CrpFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrpFlag);
                this.columnDDefine_22 = new global::System.Data.DataColumn("DDefine_22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_22);
                this.columnDDefine_23 = new global::System.Data.DataColumn("DDefine_23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_23);
                this.columnDDefine_24 = new global::System.Data.DataColumn("DDefine_24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_24);
                this.columnDDefine_25 = new global::System.Data.DataColumn("DDefine_25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_25);
                this.columnDDefine_26 = new global::System.Data.DataColumn("DDefine_26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_26);
                this.columnDDefine_27 = new global::System.Data.DataColumn("DDefine_27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_27);
                this.columnDDefine_28 = new global::System.Data.DataColumn("DDefine_28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_28);
                this.columnDDefine_29 = new global::System.Data.DataColumn("DDefine_29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_29);
                this.columnDDefine_30 = new global::System.Data.DataColumn("DDefine_30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_30);
                this.columnDDefine_31 = new global::System.Data.DataColumn("DDefine_31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_31);
                this.columnDDefine_32 = new global::System.Data.DataColumn("DDefine_32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_32);
                this.columnDDefine_33 = new global::System.Data.DataColumn("DDefine_33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_33);
                this.columnDDefine_34 = new global::System.Data.DataColumn("DDefine_34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_34);
                this.columnDDefine_35 = new global::System.Data.DataColumn("DDefine_35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_35);
                this.columnDDefine_36 = new global::System.Data.DataColumn("DDefine_36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_36);
                this.columnDDefine_37 = new global::System.Data.DataColumn("DDefine_37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_37);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnBomType = new global::System.Data.DataColumn("BomType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomType);
                this.columnbomversion = new global::System.Data.DataColumn("bomversion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbomversion);
                this.columnVersionDesc = new global::System.Data.DataColumn("VersionDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionDesc);
                this.columnbomvd = new global::System.Data.DataColumn("bomvd", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbomvd);
                this.columnbomicode = new global::System.Data.DataColumn("bomicode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbomicode);
                this.columnbomidesc = new global::System.Data.DataColumn("bomidesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbomidesc);
                this.columnRountingType = new global::System.Data.DataColumn("RountingType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRountingType);
                this.columnsfcversion = new global::System.Data.DataColumn("sfcversion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsfcversion);
                this.columnsfcverdesc = new global::System.Data.DataColumn("sfcverdesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsfcverdesc);
                this.columnVersionEffDate = new global::System.Data.DataColumn("VersionEffDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionEffDate);
                this.columnIdentCode = new global::System.Data.DataColumn("IdentCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentCode);
                this.columnIdentDesc = new global::System.Data.DataColumn("IdentDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentDesc);
                this.columnWcCode = new global::System.Data.DataColumn("WcCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnMoClass = new global::System.Data.DataColumn("MoClass", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoClass);
                this.columnMotypeCode = new global::System.Data.DataColumn("MotypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotypeCode);
                this.columnMotypeDesc = new global::System.Data.DataColumn("MotypeDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotypeDesc);
                this.columnFlag = new global::System.Data.DataColumn("Flag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFlag);
                this.columnselcol = new global::System.Data.DataColumn("selcol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnselcol);
                this.columnDStatus = new global::System.Data.DataColumn("DStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDStatus);
                this.columnDBomType = new global::System.Data.DataColumn("DBomType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBomType);
                this.columnDRountingType = new global::System.Data.DataColumn("DRountingType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDRountingType);
                this.columnDMoClass = new global::System.Data.DataColumn("DMoClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDMoClass);
                this.columnMrpQty = new global::System.Data.DataColumn("MrpQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMrpQty);
                this.columnSoType = new global::System.Data.DataColumn("SoType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoType);
                this.columnDSoType = new global::System.Data.DataColumn("DSoType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDSoType);
                this.columncalendarid = new global::System.Data.DataColumn("calendarid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalendarid);
                this.columnufts1 = new global::System.Data.DataColumn("ufts1", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts1);
                this.columnPlanCode = new global::System.Data.DataColumn("PlanCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanCode);
                this.columnOrdFlag = new global::System.Data.DataColumn("OrdFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrdFlag);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnReasonDesc = new global::System.Data.DataColumn("ReasonDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonDesc);
                this.columnQcFlag = new global::System.Data.DataColumn("QcFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcFlag);
                this.columnBasEngineerFigNo = new global::System.Data.DataColumn("BasEngineerFigNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBasEngineerFigNo);
                this.columnDailyQty = new global::System.Data.DataColumn("DailyQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDailyQty);
                this.columnDays = new global::System.Data.DataColumn("Days", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDays);
                this.columnAuxDailyQty = new global::System.Data.DataColumn("AuxDailyQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxDailyQty);
                this.columnVerifyState = new global::System.Data.DataColumn("VerifyState", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVerifyState);
                this.columnReturnCount = new global::System.Data.DataColumn("ReturnCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReturnCount);
                this.columniswfcontrolled = new global::System.Data.DataColumn("iswfcontrolled", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniswfcontrolled);
                this.columnufts2 = new global::System.Data.DataColumn("ufts2", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts2);
                this.columnSourceQCId = new global::System.Data.DataColumn("SourceQCId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCId);
                this.columnSourceQCDId = new global::System.Data.DataColumn("SourceQCDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCDId);
                this.columnAuditStatus = new global::System.Data.DataColumn("AuditStatus", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuditStatus);
                this.columnOrgClsDate = new global::System.Data.DataColumn("OrgClsDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgClsDate);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoDId}, true));
                this.columnMoId.AutoIncrement = true;
                this.columnMoId.ReadOnly = true;
                this.columnStartDate.ReadOnly = true;
                this.columnDueDate.ReadOnly = true;
                this.columnMoDId.AutoIncrement = true;
                this.columnMoDId.AllowDBNull = false;
                this.columnMoDId.ReadOnly = true;
                this.columnMoDId.Unique = true;
                this.columnUfts.ReadOnly = true;
                this.columnBomType.ReadOnly = true;
                this.columnRountingType.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOProcessBaseDataRow NewMOProcessBaseDataRow() {
                return ((MOProcessBaseDataRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MOProcessBaseDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MOProcessBaseDataRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MOProcessBaseDataRowChanged != null)) {
                    this.MOProcessBaseDataRowChanged(this, new MOProcessBaseDataRowChangeEvent(((MOProcessBaseDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MOProcessBaseDataRowChanging != null)) {
                    this.MOProcessBaseDataRowChanging(this, new MOProcessBaseDataRowChangeEvent(((MOProcessBaseDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MOProcessBaseDataRowDeleted != null)) {
                    this.MOProcessBaseDataRowDeleted(this, new MOProcessBaseDataRowChangeEvent(((MOProcessBaseDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MOProcessBaseDataRowDeleting != null)) {
                    this.MOProcessBaseDataRowDeleting(this, new MOProcessBaseDataRowChangeEvent(((MOProcessBaseDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMOProcessBaseDataRow(MOProcessBaseDataRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOProcessBaseDataDs ds = new MOProcessBaseDataDs();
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
                attribute2.FixedValue = "MOProcessBaseDataDataTable";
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
        public class MOProcessBaseDataRow : global::System.Data.DataRow {
            
            private MOProcessBaseDataDataTable tableMOProcessBaseData;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MOProcessBaseDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMOProcessBaseData = ((MOProcessBaseDataDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“MoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.MoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.MoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“MoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.MoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“StartDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.StartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DueDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DueDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tableMOProcessBaseData.MoDIdColumn]));
                }
                set {
                    this[this.tableMOProcessBaseData.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDeptCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.MDeptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“MDeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.MDeptCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeptName {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DeptNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DeptName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DeptNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoDId {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.SoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.SoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.SoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.PartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvName {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvStd {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvStdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvStd”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvStdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvAddCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvAddCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvAddCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvAddCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TestStyle {
                get {
                    try {
                        return ((short)(this[this.tableMOProcessBaseData.TestStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“TestStyle”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.TestStyleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_1 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_2 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_3 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_4 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_5 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_6 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_7 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_8 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_9 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_10 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.InvDefine_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvDefine_11 {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.InvDefine_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvDefine_12 {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.InvDefine_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InvDefine_13 {
                get {
                    try {
                        return ((double)(this[this.tableMOProcessBaseData.InvDefine_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InvDefine_14 {
                get {
                    try {
                        return ((double)(this[this.tableMOProcessBaseData.InvDefine_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvDefine_15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.InvDefine_15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvDefine_16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.InvDefine_16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“InvDefine_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.InvDefine_16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnitId {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.UnitIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“UnitId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.UnitIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnitCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.UnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“UnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.UnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.MoLotCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitId {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.AuxUnitIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“AuxUnitId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.AuxUnitIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.AuxQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedInQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.QualifiedInQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“QualifiedInQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.QualifiedInQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal UnQualifiedInQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.UnQualifiedInQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“UnQualifiedInQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.UnQualifiedInQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tableMOProcessBaseData.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrgStatus {
                get {
                    try {
                        return ((byte)(this[this.tableMOProcessBaseData.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.OrgStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SfcFlag {
                get {
                    try {
                        return ((bool)(this[this.tableMOProcessBaseData.SfcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“SfcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.SfcFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CrpFlag {
                get {
                    try {
                        return ((bool)(this[this.tableMOProcessBaseData.CrpFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“CrpFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.CrpFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_22 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_23 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_24 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_25 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDefine_26 {
                get {
                    try {
                        return ((double)(this[this.tableMOProcessBaseData.DDefine_26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDefine_27 {
                get {
                    try {
                        return ((double)(this[this.tableMOProcessBaseData.DDefine_27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_28 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_29 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_30 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_31 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_32 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_33 {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DDefine_33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DDefine_34 {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.DDefine_34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DDefine_35 {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.DDefine_35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DDefine_36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.DDefine_36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DDefine_37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.DDefine_37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DDefine_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DDefine_37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Ufts {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomType {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.BomTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“BomType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.BomTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int bomversion {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.bomversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“bomversion”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.bomversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VersionDesc {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.VersionDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“VersionDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.VersionDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime bomvd {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.bomvdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“bomvd”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.bomvdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string bomicode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.bomicodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“bomicode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.bomicodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string bomidesc {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.bomidescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“bomidesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.bomidescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RountingType {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.RountingTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“RountingType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.RountingTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int sfcversion {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.sfcversionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“sfcversion”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.sfcversionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string sfcverdesc {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.sfcverdescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“sfcverdesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.sfcverdescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime VersionEffDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.VersionEffDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“VersionEffDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.VersionEffDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.IdentCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“IdentCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.IdentCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentDesc {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.IdentDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“IdentDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.IdentDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.WcCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“WcCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.WcCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“Description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoClass {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.MoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“MoClass”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.MoClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MotypeCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.MotypeCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“MotypeCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.MotypeCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MotypeDesc {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.MotypeDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“MotypeDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.MotypeDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Flag {
                get {
                    try {
                        return ((bool)(this[this.tableMOProcessBaseData.FlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“Flag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.FlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string selcol {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.selcolColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“selcol”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.selcolColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DStatus {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DBomType {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DBomTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DBomType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DBomTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DRountingType {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DRountingTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DRountingType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DRountingTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DMoClass {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DMoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DMoClass”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DMoClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MrpQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.MrpQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“MrpQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.MrpQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoType {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.SoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DSoType {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.DSoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DSoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DSoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int calendarid {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.calendaridColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“calendarid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.calendaridColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] ufts1 {
                get {
                    try {
                        return ((byte[])(this[this.tableMOProcessBaseData.ufts1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“ufts1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.ufts1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.PlanCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“PlanCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.PlanCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OrdFlag {
                get {
                    try {
                        return ((bool)(this[this.tableMOProcessBaseData.OrdFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“OrdFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.OrdFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonDesc {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.ReasonDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“ReasonDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.ReasonDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QcFlag {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.QcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“QcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.QcFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BasEngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tableMOProcessBaseData.BasEngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“BasEngineerFigNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.BasEngineerFigNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DailyQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.DailyQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“DailyQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DailyQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Days {
                get {
                    try {
                        return ((short)(this[this.tableMOProcessBaseData.DaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“Days”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.DaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxDailyQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOProcessBaseData.AuxDailyQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“AuxDailyQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.AuxDailyQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short VerifyState {
                get {
                    try {
                        return ((short)(this[this.tableMOProcessBaseData.VerifyStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“VerifyState”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.VerifyStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReturnCount {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.ReturnCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“ReturnCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.ReturnCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short iswfcontrolled {
                get {
                    try {
                        return ((short)(this[this.tableMOProcessBaseData.iswfcontrolledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“iswfcontrolled”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.iswfcontrolledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] ufts2 {
                get {
                    try {
                        return ((byte[])(this[this.tableMOProcessBaseData.ufts2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“ufts2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.ufts2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCId {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.SourceQCIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“SourceQCId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.SourceQCIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCDId {
                get {
                    try {
                        return ((int)(this[this.tableMOProcessBaseData.SourceQCDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“SourceQCDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.SourceQCDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short AuditStatus {
                get {
                    try {
                        return ((short)(this[this.tableMOProcessBaseData.AuditStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“AuditStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.AuditStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime OrgClsDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOProcessBaseData.OrgClsDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MOProcessBaseData”中列“OrgClsDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOProcessBaseData.OrgClsDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoIdNull() {
                return this.IsNull(this.tableMOProcessBaseData.MoIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoIdNull() {
                this[this.tableMOProcessBaseData.MoIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.MoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoCodeNull() {
                this[this.tableMOProcessBaseData.MoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tableMOProcessBaseData.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tableMOProcessBaseData.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tableMOProcessBaseData.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tableMOProcessBaseData.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableMOProcessBaseData.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableMOProcessBaseData.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDeptCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.MDeptCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDeptCodeNull() {
                this[this.tableMOProcessBaseData.MDeptCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeptNameNull() {
                return this.IsNull(this.tableMOProcessBaseData.DeptNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeptNameNull() {
                this[this.tableMOProcessBaseData.DeptNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tableMOProcessBaseData.SoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                this[this.tableMOProcessBaseData.SoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.SoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tableMOProcessBaseData.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tableMOProcessBaseData.SoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tableMOProcessBaseData.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tableMOProcessBaseData.PartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tableMOProcessBaseData.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableMOProcessBaseData.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvNameNull() {
                return this.IsNull(this.tableMOProcessBaseData.InvNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvNameNull() {
                this[this.tableMOProcessBaseData.InvNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvStdNull() {
                return this.IsNull(this.tableMOProcessBaseData.InvStdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvStdNull() {
                this[this.tableMOProcessBaseData.InvStdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvAddCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.InvAddCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvAddCodeNull() {
                this[this.tableMOProcessBaseData.InvAddCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestStyleNull() {
                return this.IsNull(this.tableMOProcessBaseData.TestStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestStyleNull() {
                this[this.tableMOProcessBaseData.TestStyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_1Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_1Null() {
                this[this.tableMOProcessBaseData.InvFree_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_2Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_2Null() {
                this[this.tableMOProcessBaseData.InvFree_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_3Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_3Null() {
                this[this.tableMOProcessBaseData.InvFree_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_4Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_4Null() {
                this[this.tableMOProcessBaseData.InvFree_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_5Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_5Null() {
                this[this.tableMOProcessBaseData.InvFree_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_6Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_6Null() {
                this[this.tableMOProcessBaseData.InvFree_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_7Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_7Null() {
                this[this.tableMOProcessBaseData.InvFree_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_8Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_8Null() {
                this[this.tableMOProcessBaseData.InvFree_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_9Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_9Null() {
                this[this.tableMOProcessBaseData.InvFree_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_10Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvFree_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_10Null() {
                this[this.tableMOProcessBaseData.InvFree_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_1Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_1Null() {
                this[this.tableMOProcessBaseData.InvDefine_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_2Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_2Null() {
                this[this.tableMOProcessBaseData.InvDefine_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_3Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_3Null() {
                this[this.tableMOProcessBaseData.InvDefine_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_4Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_4Null() {
                this[this.tableMOProcessBaseData.InvDefine_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_5Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_5Null() {
                this[this.tableMOProcessBaseData.InvDefine_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_6Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_6Null() {
                this[this.tableMOProcessBaseData.InvDefine_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_7Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_7Null() {
                this[this.tableMOProcessBaseData.InvDefine_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_8Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_8Null() {
                this[this.tableMOProcessBaseData.InvDefine_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_9Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_9Null() {
                this[this.tableMOProcessBaseData.InvDefine_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_10Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_10Null() {
                this[this.tableMOProcessBaseData.InvDefine_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_11Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_11Null() {
                this[this.tableMOProcessBaseData.InvDefine_11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_12Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_12Null() {
                this[this.tableMOProcessBaseData.InvDefine_12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_13Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_13Null() {
                this[this.tableMOProcessBaseData.InvDefine_13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_14Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_14Null() {
                this[this.tableMOProcessBaseData.InvDefine_14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_15Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_15Null() {
                this[this.tableMOProcessBaseData.InvDefine_15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_16Null() {
                return this.IsNull(this.tableMOProcessBaseData.InvDefine_16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_16Null() {
                this[this.tableMOProcessBaseData.InvDefine_16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnitIdNull() {
                return this.IsNull(this.tableMOProcessBaseData.UnitIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnitIdNull() {
                this[this.tableMOProcessBaseData.UnitIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnitCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.UnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnitCodeNull() {
                this[this.tableMOProcessBaseData.UnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoLotCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.MoLotCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoLotCodeNull() {
                this[this.tableMOProcessBaseData.MoLotCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitIdNull() {
                return this.IsNull(this.tableMOProcessBaseData.AuxUnitIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitIdNull() {
                this[this.tableMOProcessBaseData.AuxUnitIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableMOProcessBaseData.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableMOProcessBaseData.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableMOProcessBaseData.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableMOProcessBaseData.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableMOProcessBaseData.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tableMOProcessBaseData.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tableMOProcessBaseData.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tableMOProcessBaseData.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tableMOProcessBaseData.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedInQtyNull() {
                return this.IsNull(this.tableMOProcessBaseData.QualifiedInQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedInQtyNull() {
                this[this.tableMOProcessBaseData.QualifiedInQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnQualifiedInQtyNull() {
                return this.IsNull(this.tableMOProcessBaseData.UnQualifiedInQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnQualifiedInQtyNull() {
                this[this.tableMOProcessBaseData.UnQualifiedInQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableMOProcessBaseData.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableMOProcessBaseData.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgStatusNull() {
                return this.IsNull(this.tableMOProcessBaseData.OrgStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgStatusNull() {
                this[this.tableMOProcessBaseData.OrgStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSfcFlagNull() {
                return this.IsNull(this.tableMOProcessBaseData.SfcFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSfcFlagNull() {
                this[this.tableMOProcessBaseData.SfcFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrpFlagNull() {
                return this.IsNull(this.tableMOProcessBaseData.CrpFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCrpFlagNull() {
                this[this.tableMOProcessBaseData.CrpFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_22Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_22Null() {
                this[this.tableMOProcessBaseData.DDefine_22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_23Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_23Null() {
                this[this.tableMOProcessBaseData.DDefine_23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_24Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_24Null() {
                this[this.tableMOProcessBaseData.DDefine_24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_25Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_25Null() {
                this[this.tableMOProcessBaseData.DDefine_25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_26Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_26Null() {
                this[this.tableMOProcessBaseData.DDefine_26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_27Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_27Null() {
                this[this.tableMOProcessBaseData.DDefine_27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_28Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_28Null() {
                this[this.tableMOProcessBaseData.DDefine_28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_29Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_29Null() {
                this[this.tableMOProcessBaseData.DDefine_29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_30Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_30Null() {
                this[this.tableMOProcessBaseData.DDefine_30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_31Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_31Null() {
                this[this.tableMOProcessBaseData.DDefine_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_32Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_32Null() {
                this[this.tableMOProcessBaseData.DDefine_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_33Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_33Null() {
                this[this.tableMOProcessBaseData.DDefine_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_34Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_34Null() {
                this[this.tableMOProcessBaseData.DDefine_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_35Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_35Null() {
                this[this.tableMOProcessBaseData.DDefine_35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_36Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_36Null() {
                this[this.tableMOProcessBaseData.DDefine_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_37Null() {
                return this.IsNull(this.tableMOProcessBaseData.DDefine_37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_37Null() {
                this[this.tableMOProcessBaseData.DDefine_37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableMOProcessBaseData.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableMOProcessBaseData.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomTypeNull() {
                return this.IsNull(this.tableMOProcessBaseData.BomTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomTypeNull() {
                this[this.tableMOProcessBaseData.BomTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbomversionNull() {
                return this.IsNull(this.tableMOProcessBaseData.bomversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbomversionNull() {
                this[this.tableMOProcessBaseData.bomversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionDescNull() {
                return this.IsNull(this.tableMOProcessBaseData.VersionDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionDescNull() {
                this[this.tableMOProcessBaseData.VersionDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbomvdNull() {
                return this.IsNull(this.tableMOProcessBaseData.bomvdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbomvdNull() {
                this[this.tableMOProcessBaseData.bomvdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbomicodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.bomicodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbomicodeNull() {
                this[this.tableMOProcessBaseData.bomicodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbomidescNull() {
                return this.IsNull(this.tableMOProcessBaseData.bomidescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbomidescNull() {
                this[this.tableMOProcessBaseData.bomidescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRountingTypeNull() {
                return this.IsNull(this.tableMOProcessBaseData.RountingTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRountingTypeNull() {
                this[this.tableMOProcessBaseData.RountingTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssfcversionNull() {
                return this.IsNull(this.tableMOProcessBaseData.sfcversionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsfcversionNull() {
                this[this.tableMOProcessBaseData.sfcversionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IssfcverdescNull() {
                return this.IsNull(this.tableMOProcessBaseData.sfcverdescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetsfcverdescNull() {
                this[this.tableMOProcessBaseData.sfcverdescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionEffDateNull() {
                return this.IsNull(this.tableMOProcessBaseData.VersionEffDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionEffDateNull() {
                this[this.tableMOProcessBaseData.VersionEffDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.IdentCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentCodeNull() {
                this[this.tableMOProcessBaseData.IdentCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentDescNull() {
                return this.IsNull(this.tableMOProcessBaseData.IdentDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentDescNull() {
                this[this.tableMOProcessBaseData.IdentDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.WcCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcCodeNull() {
                this[this.tableMOProcessBaseData.WcCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableMOProcessBaseData.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableMOProcessBaseData.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoClassNull() {
                return this.IsNull(this.tableMOProcessBaseData.MoClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoClassNull() {
                this[this.tableMOProcessBaseData.MoClassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMotypeCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.MotypeCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMotypeCodeNull() {
                this[this.tableMOProcessBaseData.MotypeCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMotypeDescNull() {
                return this.IsNull(this.tableMOProcessBaseData.MotypeDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMotypeDescNull() {
                this[this.tableMOProcessBaseData.MotypeDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFlagNull() {
                return this.IsNull(this.tableMOProcessBaseData.FlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFlagNull() {
                this[this.tableMOProcessBaseData.FlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsselcolNull() {
                return this.IsNull(this.tableMOProcessBaseData.selcolColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetselcolNull() {
                this[this.tableMOProcessBaseData.selcolColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDStatusNull() {
                return this.IsNull(this.tableMOProcessBaseData.DStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDStatusNull() {
                this[this.tableMOProcessBaseData.DStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDBomTypeNull() {
                return this.IsNull(this.tableMOProcessBaseData.DBomTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDBomTypeNull() {
                this[this.tableMOProcessBaseData.DBomTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDRountingTypeNull() {
                return this.IsNull(this.tableMOProcessBaseData.DRountingTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDRountingTypeNull() {
                this[this.tableMOProcessBaseData.DRountingTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDMoClassNull() {
                return this.IsNull(this.tableMOProcessBaseData.DMoClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDMoClassNull() {
                this[this.tableMOProcessBaseData.DMoClassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMrpQtyNull() {
                return this.IsNull(this.tableMOProcessBaseData.MrpQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMrpQtyNull() {
                this[this.tableMOProcessBaseData.MrpQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tableMOProcessBaseData.SoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tableMOProcessBaseData.SoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDSoTypeNull() {
                return this.IsNull(this.tableMOProcessBaseData.DSoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDSoTypeNull() {
                this[this.tableMOProcessBaseData.DSoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscalendaridNull() {
                return this.IsNull(this.tableMOProcessBaseData.calendaridColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcalendaridNull() {
                this[this.tableMOProcessBaseData.calendaridColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isufts1Null() {
                return this.IsNull(this.tableMOProcessBaseData.ufts1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setufts1Null() {
                this[this.tableMOProcessBaseData.ufts1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.PlanCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanCodeNull() {
                this[this.tableMOProcessBaseData.PlanCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrdFlagNull() {
                return this.IsNull(this.tableMOProcessBaseData.OrdFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrdFlagNull() {
                this[this.tableMOProcessBaseData.OrdFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableMOProcessBaseData.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tableMOProcessBaseData.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonDescNull() {
                return this.IsNull(this.tableMOProcessBaseData.ReasonDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonDescNull() {
                this[this.tableMOProcessBaseData.ReasonDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcFlagNull() {
                return this.IsNull(this.tableMOProcessBaseData.QcFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcFlagNull() {
                this[this.tableMOProcessBaseData.QcFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasEngineerFigNoNull() {
                return this.IsNull(this.tableMOProcessBaseData.BasEngineerFigNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasEngineerFigNoNull() {
                this[this.tableMOProcessBaseData.BasEngineerFigNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDailyQtyNull() {
                return this.IsNull(this.tableMOProcessBaseData.DailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDailyQtyNull() {
                this[this.tableMOProcessBaseData.DailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysNull() {
                return this.IsNull(this.tableMOProcessBaseData.DaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysNull() {
                this[this.tableMOProcessBaseData.DaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxDailyQtyNull() {
                return this.IsNull(this.tableMOProcessBaseData.AuxDailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxDailyQtyNull() {
                this[this.tableMOProcessBaseData.AuxDailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVerifyStateNull() {
                return this.IsNull(this.tableMOProcessBaseData.VerifyStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVerifyStateNull() {
                this[this.tableMOProcessBaseData.VerifyStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReturnCountNull() {
                return this.IsNull(this.tableMOProcessBaseData.ReturnCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReturnCountNull() {
                this[this.tableMOProcessBaseData.ReturnCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiswfcontrolledNull() {
                return this.IsNull(this.tableMOProcessBaseData.iswfcontrolledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiswfcontrolledNull() {
                this[this.tableMOProcessBaseData.iswfcontrolledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isufts2Null() {
                return this.IsNull(this.tableMOProcessBaseData.ufts2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setufts2Null() {
                this[this.tableMOProcessBaseData.ufts2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCIdNull() {
                return this.IsNull(this.tableMOProcessBaseData.SourceQCIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCIdNull() {
                this[this.tableMOProcessBaseData.SourceQCIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCDIdNull() {
                return this.IsNull(this.tableMOProcessBaseData.SourceQCDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCDIdNull() {
                this[this.tableMOProcessBaseData.SourceQCDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuditStatusNull() {
                return this.IsNull(this.tableMOProcessBaseData.AuditStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuditStatusNull() {
                this[this.tableMOProcessBaseData.AuditStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgClsDateNull() {
                return this.IsNull(this.tableMOProcessBaseData.OrgClsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgClsDateNull() {
                this[this.tableMOProcessBaseData.OrgClsDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MOProcessBaseDataRowChangeEvent : global::System.EventArgs {
            
            private MOProcessBaseDataRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOProcessBaseDataRowChangeEvent(MOProcessBaseDataRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOProcessBaseDataRow Row {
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
        
        public delegate void MOProcessBaseDataRowChangeEventHandler(object sender, MOProcessBaseDataRowChangeEvent e);
    }
}

#pragma warning restore 1591
