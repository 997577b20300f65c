namespace SelsaRo.U8.WELNOREN.DOSchema.ECN
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
[global::System.Serializable()]
[global::System.ComponentModel.DesignerCategoryAttribute("code")]
[global::System.ComponentModel.ToolboxItem(true)]
[global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
[global::System.Xml.Serialization.XmlRootAttribute("BatchEcnBomDs")]
[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
public class BatchEcnBomDs : global::System.Data.DataSet {
        
        private BomListDataTable tableBomList;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BatchEcnBomDs() {
        	this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected BatchEcnBomDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
                if ((ds.Tables["BomList"] != null)) {
                    base.Tables.Add(new BomListDataTable(ds.Tables["BomList"]));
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
        public BomListDataTable BomList {
            get {
                return this.tableBomList;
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
            BatchEcnBomDs cln = ((BatchEcnBomDs)(base.Clone()));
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
                if ((ds.Tables["BomList"] != null)) {
                    base.Tables.Add(new BomListDataTable(ds.Tables["BomList"]));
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
            this.tableBomList = ((BomListDataTable)(base.Tables["BomList"]));
            if ((initTable == true)) {
                if ((this.tableBomList != null)) {
                    this.tableBomList.InitVars();
                }
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "BatchEcnBomDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/BatchEcnBomDs.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableBomList = new BomListDataTable();
            base.Tables.Add(this.tableBomList);
        }

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeBomList() {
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
            BatchEcnBomDs ds = new BatchEcnBomDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void BomListRowChangeEventHandler(object sender, BomListRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
	[global::System.Serializable]
	public class BomListDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnapplydid;
            
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columnBomType;
            
            private global::System.Data.DataColumn columnParentId;
            
            private global::System.Data.DataColumn columnVersion;
            
            private global::System.Data.DataColumn columnVersionDesc;

            private global::System.Data.DataColumn columnVersionEffDate;

            private global::System.Data.DataColumn columnIdentCode;

            private global::System.Data.DataColumn columnIdentDesc;
            
            private global::System.Data.DataColumn columntype;
            
            private global::System.Data.DataColumn columnParentScrap;

            private global::System.Data.DataColumn columnInvCode;
            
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
            
            private global::System.Data.DataColumn columnInvAddCode;
            
            private global::System.Data.DataColumn columnInvName;
            
            private global::System.Data.DataColumn columnInvStd;
            
            private global::System.Data.DataColumn columnComUnitCode;
            
            private global::System.Data.DataColumn columnBomId;
            
            private global::System.Data.DataColumn columnBasEngineerFigNo;
            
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
            
            private global::System.Data.DataColumn columnDefine_1;
            
            private global::System.Data.DataColumn columnDefine_2;
            
            private global::System.Data.DataColumn columnDefine_3;
            
            private global::System.Data.DataColumn columnDefine_4;
            
            private global::System.Data.DataColumn columnDefine_5;
            
            private global::System.Data.DataColumn columnDefine_6;
            
            private global::System.Data.DataColumn columnDefine_7;
            
            private global::System.Data.DataColumn columnDefine_8;
            
            private global::System.Data.DataColumn columnDefine_9;
            
            private global::System.Data.DataColumn columnDefine_10;
            
            private global::System.Data.DataColumn columnDefine_11;
            
            private global::System.Data.DataColumn columnDefine_12;
            
            private global::System.Data.DataColumn columnDefine_13;
            
            private global::System.Data.DataColumn columnDefine_14;
            
            private global::System.Data.DataColumn columnDefine_15;
            
            private global::System.Data.DataColumn columnDefine_16;
            
            private global::System.Data.DataColumn columnCreateTime;
            
            private global::System.Data.DataColumn columnModifyTime;
            
            private global::System.Data.DataColumn columnCreateUser;
            
            private global::System.Data.DataColumn columnModifyUser;
            
            private global::System.Data.DataColumn columnCreateDate;
            
            private global::System.Data.DataColumn columnModifyDate;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomListDataTable() {
                this.TableName = "BomList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BomListDataTable(global::System.Data.DataTable table) {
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
            protected BomListDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
        		this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn applydidColumn {
                get {
                    return this.columnapplydid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn uftsColumn {
                get {
                    return this.columnufts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomTypeColumn {
                get {
                    return this.columnBomType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIdColumn {
                get {
                    return this.columnParentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionDescColumn {
                get {
                    return this.columnVersionDesc;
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
            public global::System.Data.DataColumn typeColumn {
                get {
                    return this.columntype;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentScrapColumn {
                get {
                    return this.columnParentScrap;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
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
            public global::System.Data.DataColumn BomIdColumn {
                get {
                    return this.columnBomId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BasEngineerFigNoColumn {
                get {
                    return this.columnBasEngineerFigNo;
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
            public global::System.Data.DataColumn Define_1Column {
                get {
                    return this.columnDefine_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_2Column {
                get {
                    return this.columnDefine_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_3Column {
                get {
                    return this.columnDefine_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_4Column {
                get {
                    return this.columnDefine_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_5Column {
                get {
                    return this.columnDefine_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_6Column {
                get {
                    return this.columnDefine_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_7Column {
                get {
                    return this.columnDefine_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_8Column {
                get {
                    return this.columnDefine_8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_9Column {
                get {
                    return this.columnDefine_9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_10Column {
                get {
                    return this.columnDefine_10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_11Column {
                get {
                    return this.columnDefine_11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_12Column {
                get {
                    return this.columnDefine_12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_13Column {
                get {
                    return this.columnDefine_13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_14Column {
                get {
                    return this.columnDefine_14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_15Column {
                get {
                    return this.columnDefine_15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_16Column {
                get {
                    return this.columnDefine_16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateTimeColumn {
                get {
                    return this.columnCreateTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyTimeColumn {
                get {
                    return this.columnModifyTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateUserColumn {
                get {
                    return this.columnCreateUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyUserColumn {
                get {
                    return this.columnModifyUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyDateColumn {
                get {
                    return this.columnModifyDate;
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
            public BomListRow this[int index] {
                get {
                    return ((BomListRow)(this.Rows[index]));
                }
            }
            
            public event BomListRowChangeEventHandler BomListRowChanging;
            
            public event BomListRowChangeEventHandler BomListRowChanged;
            
            public event BomListRowChangeEventHandler BomListRowDeleting;
            
            public event BomListRowChangeEventHandler BomListRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBomListRow(BomListRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomListRow AddBomListRow(
                        int applydid, 
                        byte[] ufts, 
                        byte BomType, 
                        int ParentId, 
                        int Version, 
                        string VersionDesc, 
                        System.DateTime VersionEffDate, 
                        string IdentCode,
                        string IdentDesc,  
                        string type, 
                        decimal ParentScrap, 
                        string InvCode, 
                        string Free1, 
                        string Free2, 
                        string Free3, 
                        string Free4, 
                        string Free5, 
                        string Free6, 
                        string Free7, 
                        string Free8, 
                        string Free9, 
                        string Free10, 
                        string InvAddCode, 
                        string InvName, 
                        string InvStd, 
                        string ComUnitCode, 
                        int BomId, 
                        string BasEngineerFigNo, 
                        string InvDefine_1, 
                        string InvDefine_2, 
                        string InvDefine_3, 
                        string InvDefine_4, 
                        string InvDefine_5, 
                        string InvDefine_6, 
                        string InvDefine_7, 
                        string InvDefine_8, 
                        string InvDefine_9, 
                        string InvDefine_10, 
                        int InvDefine_11,
                        int InvDefine_12,
                        double InvDefine_13, 
                        double InvDefine_14, 
                        System.DateTime InvDefine_15, 
                        System.DateTime InvDefine_16, 
                        string Define_1, 
                        string Define_2, 
                        string Define_3, 
                        System.DateTime Define_4, 
                        int Define_5, 
                        System.DateTime Define_6, 
                        double Define_7, 
                        string Define_8, 
                        string Define_9, 
                        string Define_10, 
                        string Define_11, 
                        string Define_12, 
                        string Define_13, 
                        string Define_14, 
                        int Define_15,
                        double Define_16, 
                        System.DateTime CreateTime, 
                        System.DateTime ModifyTime, 
                        string CreateUser, 
                        string ModifyUser, 
                        System.DateTime CreateDate, 
                        System.DateTime ModifyDate) {
                BomListRow rowBomListRow = ((BomListRow)(this.NewRow()));
                rowBomListRow.ItemArray = new object[] {
                        applydid,
                        ufts,
                        BomType,
                        ParentId,
                        Version,
                        VersionDesc,
                        VersionEffDate,
                        IdentCode,
                        IdentDesc,
                        type,
                        ParentScrap,
                        InvCode,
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
                        InvAddCode,
                        InvName,
                        InvStd,
                        ComUnitCode,
                        BomId,
                        BasEngineerFigNo,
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
                        Define_1,
                        Define_2,
                        Define_3,
                        Define_4,
                        Define_5,
                        Define_6,
                        Define_7,
                        Define_8,
                        Define_9,
                        Define_10,
                        Define_11,
                        Define_12,
                        Define_13,
                        Define_14,
                        Define_15,
                        Define_16,
                        CreateTime,
                        ModifyTime,
                        CreateUser,
                        ModifyUser,
                        CreateDate,
                        ModifyDate};
                this.Rows.Add(rowBomListRow);
                return rowBomListRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BomListDataTable cln = ((BomListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BomListDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnapplydid = base.Columns["applydid"];
                this.columnufts = base.Columns["ufts"];
                this.columnBomType = base.Columns["BomType"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnVersion = base.Columns["Version"];
                this.columnVersionDesc = base.Columns["VersionDesc"];
                this.columnVersionEffDate = base.Columns["VersionEffDate"];
                this.columnIdentCode = base.Columns["IdentCode"];
                this.columnIdentDesc = base.Columns["IdentDesc"];
                this.columntype = base.Columns["type"];
                this.columnParentScrap = base.Columns["ParentScrap"];
                this.columnInvCode = base.Columns["InvCode"];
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
                this.columnInvAddCode = base.Columns["InvAddCode"];
                this.columnInvName = base.Columns["InvName"];
                this.columnInvStd = base.Columns["InvStd"];
                this.columnComUnitCode = base.Columns["ComUnitCode"];
                this.columnBomId = base.Columns["BomId"];
                this.columnBasEngineerFigNo = base.Columns["BasEngineerFigNo"];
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
                this.columnDefine_1 = base.Columns["Define_1"];
                this.columnDefine_2 = base.Columns["Define_2"];
                this.columnDefine_3 = base.Columns["Define_3"];
                this.columnDefine_4 = base.Columns["Define_4"];
                this.columnDefine_5 = base.Columns["Define_5"];
                this.columnDefine_6 = base.Columns["Define_6"];
                this.columnDefine_7 = base.Columns["Define_7"];
                this.columnDefine_8 = base.Columns["Define_8"];
                this.columnDefine_9 = base.Columns["Define_9"];
                this.columnDefine_10 = base.Columns["Define_10"];
                this.columnDefine_11 = base.Columns["Define_11"];
                this.columnDefine_12 = base.Columns["Define_12"];
                this.columnDefine_13 = base.Columns["Define_13"];
                this.columnDefine_14 = base.Columns["Define_14"];
                this.columnDefine_15 = base.Columns["Define_15"];
                this.columnDefine_16 = base.Columns["Define_16"];
                this.columnCreateTime = base.Columns["CreateTime"];
                this.columnModifyTime = base.Columns["ModifyTime"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnModifyUser = base.Columns["ModifyUser"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnModifyDate = base.Columns["ModifyDate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnapplydid = new global::System.Data.DataColumn("applydid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnapplydid);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columnBomType = new global::System.Data.DataColumn("BomType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomType);
                this.columnParentId = new global::System.Data.DataColumn("ParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnVersionDesc = new global::System.Data.DataColumn("VersionDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionDesc);
                this.columnVersionEffDate = new global::System.Data.DataColumn("VersionEffDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionEffDate);
                this.columnIdentCode = new global::System.Data.DataColumn("IdentCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentCode);
                this.columnIdentDesc = new global::System.Data.DataColumn("IdentDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentDesc);
                this.columntype = new global::System.Data.DataColumn("type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columntype);
                this.columnParentScrap = new global::System.Data.DataColumn("ParentScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentScrap);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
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
                this.columnInvAddCode = new global::System.Data.DataColumn("InvAddCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvAddCode);
                this.columnInvName = new global::System.Data.DataColumn("InvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvName);
                this.columnInvStd = new global::System.Data.DataColumn("InvStd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvStd);
                this.columnComUnitCode = new global::System.Data.DataColumn("ComUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComUnitCode);
                this.columnBomId = new global::System.Data.DataColumn("BomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomId);
                this.columnBasEngineerFigNo = new global::System.Data.DataColumn("BasEngineerFigNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBasEngineerFigNo);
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
                this.columnDefine_1 = new global::System.Data.DataColumn("Define_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_1);
                this.columnDefine_2 = new global::System.Data.DataColumn("Define_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_2);
                this.columnDefine_3 = new global::System.Data.DataColumn("Define_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_3);
                this.columnDefine_4 = new global::System.Data.DataColumn("Define_4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_4);
                this.columnDefine_5 = new global::System.Data.DataColumn("Define_5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_5);
                this.columnDefine_6 = new global::System.Data.DataColumn("Define_6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_6);
                this.columnDefine_7 = new global::System.Data.DataColumn("Define_7", typeof(double), null, global::System.Data.MappingType.Element);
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
                this.columnDefine_15 = new global::System.Data.DataColumn("Define_15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_15);
                this.columnDefine_16 = new global::System.Data.DataColumn("Define_16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_16);
                this.columnCreateTime = new global::System.Data.DataColumn("CreateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new global::System.Data.DataColumn("ModifyTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                this.columnCreateUser = new global::System.Data.DataColumn("CreateUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateUser);
                this.columnModifyUser = new global::System.Data.DataColumn("ModifyUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyUser);
                this.columnCreateDate = new global::System.Data.DataColumn("CreateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateDate);
                this.columnModifyDate = new global::System.Data.DataColumn("ModifyDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyDate);
                this.columnapplydid.AllowDBNull = false;
                this.columnufts.ReadOnly = true;
                this.columnBomType.AllowDBNull = false;
                this.columntype.ReadOnly = true;
                this.columnFree1.AllowDBNull = false;
                this.columnFree2.AllowDBNull = false;
                this.columnFree3.AllowDBNull = false;
                this.columnFree4.AllowDBNull = false;
                this.columnFree5.AllowDBNull = false;
                this.columnFree6.AllowDBNull = false;
                this.columnFree7.AllowDBNull = false;
                this.columnFree8.AllowDBNull = false;
                this.columnFree9.AllowDBNull = false;
                this.columnFree10.AllowDBNull = false;
                this.columnInvName.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomListRow NewBomListRow() {
                return ((BomListRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BomListRow(builder);
            }
            
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BomListRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BomListRowChanged != null)) {
                    this.BomListRowChanged(this, new BomListRowChangeEvent(((BomListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BomListRowChanging != null)) {
                    this.BomListRowChanging(this, new BomListRowChangeEvent(((BomListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BomListRowDeleted != null)) {
                    this.BomListRowDeleted(this, new BomListRowChangeEvent(((BomListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BomListRowDeleting != null)) {
                    this.BomListRowDeleting(this, new BomListRowChangeEvent(((BomListRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveBomListRow(BomListRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                BatchEcnBomDs ds = new BatchEcnBomDs();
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
                attribute2.FixedValue = "BomListDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
	public class BomListRow : global::System.Data.DataRow {
            
            private BomListDataTable tableBomList;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BomListRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBomList = ((BomListDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int applydid {
                get {
                    return ((int)(this[this.tableBomList.applydidColumn]));
                }
                set {
                    this[this.tableBomList.applydidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableBomList.uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.uftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BomType {
                get {
                    return ((byte)(this[this.tableBomList.BomTypeColumn]));
                }
                set {
                    this[this.tableBomList.BomTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ParentId {
                get {
                    try {
                        return ((int)(this[this.tableBomList.ParentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“ParentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.ParentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Version {
                get {
                    try {
                        return ((int)(this[this.tableBomList.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Version”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VersionDesc {
                get {
                    try {
                        return ((string)(this[this.tableBomList.VersionDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“VersionDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.VersionDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime VersionEffDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.VersionEffDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“VersionEffDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.VersionEffDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentCode {
                get {
                    try {
                        return ((string)(this[this.tableBomList.IdentCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“IdentCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.IdentCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentDesc {
                get {
                    try {
                        return ((string)(this[this.tableBomList.IdentDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“IdentDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.IdentDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string type {
                get {
                    try {
                        return ((string)(this[this.tableBomList.typeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“type”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.typeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ParentScrap {
                get {
                    try {
                        return ((decimal)(this[this.tableBomList.ParentScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“ParentScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.ParentScrapColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    return ((string)(this[this.tableBomList.Free1Column]));
                }
                set {
                    this[this.tableBomList.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    return ((string)(this[this.tableBomList.Free2Column]));
                }
                set {
                    this[this.tableBomList.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    return ((string)(this[this.tableBomList.Free3Column]));
                }
                set {
                    this[this.tableBomList.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    return ((string)(this[this.tableBomList.Free4Column]));
                }
                set {
                    this[this.tableBomList.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    return ((string)(this[this.tableBomList.Free5Column]));
                }
                set {
                    this[this.tableBomList.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    return ((string)(this[this.tableBomList.Free6Column]));
                }
                set {
                    this[this.tableBomList.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    return ((string)(this[this.tableBomList.Free7Column]));
                }
                set {
                    this[this.tableBomList.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    return ((string)(this[this.tableBomList.Free8Column]));
                }
                set {
                    this[this.tableBomList.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    return ((string)(this[this.tableBomList.Free9Column]));
                }
                set {
                    this[this.tableBomList.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    return ((string)(this[this.tableBomList.Free10Column]));
                }
                set {
                    this[this.tableBomList.Free10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvAddCode {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvAddCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvAddCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvAddCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvName {
                get {
                    return ((string)(this[this.tableBomList.InvNameColumn]));
                }
                set {
                    this[this.tableBomList.InvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvStd {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvStdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvStd”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvStdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableBomList.ComUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“ComUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.ComUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    try {
                        return ((int)(this[this.tableBomList.BomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“BomId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BasEngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tableBomList.BasEngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“BasEngineerFigNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.BasEngineerFigNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_1 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_2 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_3 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_4 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_5 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_6 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_7 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_8 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_9 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvDefine_10 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.InvDefine_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvDefine_11 {
                get {
                    try {
                        return ((int)(this[this.tableBomList.InvDefine_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InvDefine_12 {
                get {
                    try {
                        return ((int)(this[this.tableBomList.InvDefine_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InvDefine_13 {
                get {
                    try {
                        return ((double)(this[this.tableBomList.InvDefine_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double InvDefine_14 {
                get {
                    try {
                        return ((double)(this[this.tableBomList.InvDefine_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvDefine_15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.InvDefine_15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvDefine_16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.InvDefine_16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“InvDefine_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.InvDefine_16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_1 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_2 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_3 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define_4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.Define_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define_5 {
                get {
                    try {
                        return ((int)(this[this.tableBomList.Define_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define_6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.Define_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define_7 {
                get {
                    try {
                        return ((double)(this[this.tableBomList.Define_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_8 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_9 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_10 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_11 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_12 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_13 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_14 {
                get {
                    try {
                        return ((string)(this[this.tableBomList.Define_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define_15 {
                get {
                    try {
                        return ((int)(this[this.tableBomList.Define_15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define_16 {
                get {
                    try {
                        return ((double)(this[this.tableBomList.Define_16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“Define_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.Define_16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.CreateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.ModifyTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tableBomList.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableBomList.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.ModifyUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomList.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomList”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomList.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsuftsNull() {
                return this.IsNull(this.tableBomList.uftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetuftsNull() {
                this[this.tableBomList.uftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIdNull() {
                return this.IsNull(this.tableBomList.ParentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIdNull() {
                this[this.tableBomList.ParentIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableBomList.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableBomList.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionDescNull() {
                return this.IsNull(this.tableBomList.VersionDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionDescNull() {
                this[this.tableBomList.VersionDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionEffDateNull() {
                return this.IsNull(this.tableBomList.VersionEffDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionEffDateNull() {
                this[this.tableBomList.VersionEffDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentCodeNull() {
                return this.IsNull(this.tableBomList.IdentCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentCodeNull() {
                this[this.tableBomList.IdentCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentDescNull() {
                return this.IsNull(this.tableBomList.IdentDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentDescNull() {
                this[this.tableBomList.IdentDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IstypeNull() {
                return this.IsNull(this.tableBomList.typeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SettypeNull() {
                this[this.tableBomList.typeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentScrapNull() {
                return this.IsNull(this.tableBomList.ParentScrapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentScrapNull() {
                this[this.tableBomList.ParentScrapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableBomList.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableBomList.InvCodeColumn] = global::System.Convert.DBNull;
            }
 
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvAddCodeNull() {
                return this.IsNull(this.tableBomList.InvAddCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvAddCodeNull() {
                this[this.tableBomList.InvAddCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvStdNull() {
                return this.IsNull(this.tableBomList.InvStdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvStdNull() {
                this[this.tableBomList.InvStdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComUnitCodeNull() {
                return this.IsNull(this.tableBomList.ComUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComUnitCodeNull() {
                this[this.tableBomList.ComUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIdNull() {
                return this.IsNull(this.tableBomList.BomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIdNull() {
                this[this.tableBomList.BomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBasEngineerFigNoNull() {
                return this.IsNull(this.tableBomList.BasEngineerFigNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBasEngineerFigNoNull() {
                this[this.tableBomList.BasEngineerFigNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_1Null() {
                return this.IsNull(this.tableBomList.InvDefine_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_1Null() {
                this[this.tableBomList.InvDefine_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_2Null() {
                return this.IsNull(this.tableBomList.InvDefine_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_2Null() {
                this[this.tableBomList.InvDefine_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_3Null() {
                return this.IsNull(this.tableBomList.InvDefine_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_3Null() {
                this[this.tableBomList.InvDefine_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_4Null() {
                return this.IsNull(this.tableBomList.InvDefine_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_4Null() {
                this[this.tableBomList.InvDefine_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_5Null() {
                return this.IsNull(this.tableBomList.InvDefine_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_5Null() {
                this[this.tableBomList.InvDefine_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_6Null() {
                return this.IsNull(this.tableBomList.InvDefine_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_6Null() {
                this[this.tableBomList.InvDefine_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_7Null() {
                return this.IsNull(this.tableBomList.InvDefine_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_7Null() {
                this[this.tableBomList.InvDefine_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_8Null() {
                return this.IsNull(this.tableBomList.InvDefine_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_8Null() {
                this[this.tableBomList.InvDefine_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_9Null() {
                return this.IsNull(this.tableBomList.InvDefine_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_9Null() {
                this[this.tableBomList.InvDefine_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_10Null() {
                return this.IsNull(this.tableBomList.InvDefine_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_10Null() {
                this[this.tableBomList.InvDefine_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_11Null() {
                return this.IsNull(this.tableBomList.InvDefine_11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_11Null() {
                this[this.tableBomList.InvDefine_11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_12Null() {
                return this.IsNull(this.tableBomList.InvDefine_12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_12Null() {
                this[this.tableBomList.InvDefine_12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_13Null() {
                return this.IsNull(this.tableBomList.InvDefine_13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_13Null() {
                this[this.tableBomList.InvDefine_13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_14Null() {
                return this.IsNull(this.tableBomList.InvDefine_14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_14Null() {
                this[this.tableBomList.InvDefine_14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_15Null() {
                return this.IsNull(this.tableBomList.InvDefine_15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_15Null() {
                this[this.tableBomList.InvDefine_15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvDefine_16Null() {
                return this.IsNull(this.tableBomList.InvDefine_16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvDefine_16Null() {
                this[this.tableBomList.InvDefine_16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_1Null() {
                return this.IsNull(this.tableBomList.Define_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_1Null() {
                this[this.tableBomList.Define_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_2Null() {
                return this.IsNull(this.tableBomList.Define_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_2Null() {
                this[this.tableBomList.Define_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_3Null() {
                return this.IsNull(this.tableBomList.Define_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_3Null() {
                this[this.tableBomList.Define_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_4Null() {
                return this.IsNull(this.tableBomList.Define_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_4Null() {
                this[this.tableBomList.Define_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_5Null() {
                return this.IsNull(this.tableBomList.Define_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_5Null() {
                this[this.tableBomList.Define_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_6Null() {
                return this.IsNull(this.tableBomList.Define_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_6Null() {
                this[this.tableBomList.Define_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_7Null() {
                return this.IsNull(this.tableBomList.Define_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_7Null() {
                this[this.tableBomList.Define_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_8Null() {
                return this.IsNull(this.tableBomList.Define_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_8Null() {
                this[this.tableBomList.Define_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_9Null() {
                return this.IsNull(this.tableBomList.Define_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_9Null() {
                this[this.tableBomList.Define_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_10Null() {
                return this.IsNull(this.tableBomList.Define_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_10Null() {
                this[this.tableBomList.Define_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_11Null() {
                return this.IsNull(this.tableBomList.Define_11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_11Null() {
                this[this.tableBomList.Define_11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_12Null() {
                return this.IsNull(this.tableBomList.Define_12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_12Null() {
                this[this.tableBomList.Define_12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_13Null() {
                return this.IsNull(this.tableBomList.Define_13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_13Null() {
                this[this.tableBomList.Define_13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_14Null() {
                return this.IsNull(this.tableBomList.Define_14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_14Null() {
                this[this.tableBomList.Define_14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_15Null() {
                return this.IsNull(this.tableBomList.Define_15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_15Null() {
                this[this.tableBomList.Define_15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_16Null() {
                return this.IsNull(this.tableBomList.Define_16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_16Null() {
                this[this.tableBomList.Define_16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tableBomList.CreateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tableBomList.CreateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tableBomList.ModifyTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tableBomList.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tableBomList.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tableBomList.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableBomList.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableBomList.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tableBomList.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tableBomList.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tableBomList.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tableBomList.ModifyDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRowChangeEvent class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
	public class BomListRowChangeEvent : global::System.EventArgs {
            
            private BomListRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomListRowChangeEvent(BomListRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomListRow Row {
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
