#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ResourceDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class ResourceDs : global::System.Data.DataSet {
        
        private ResourceDataTable tableResource;
        
        private ResQtyDataTable tableResQty;
        
        private ResExceptionDataTable tableResException;
        
        private global::System.Data.DataRelation relationsfc_resourcesfc_resqty;
        
        private global::System.Data.DataRelation relationsfc_resqtysfc_resexception;
        
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ResourceDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected ResourceDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
                if ((ds.Tables["Resource"] != null)) {
                    base.Tables.Add(new ResourceDataTable(ds.Tables["Resource"]));
                }
                if ((ds.Tables["ResQty"] != null)) {
                    base.Tables.Add(new ResQtyDataTable(ds.Tables["ResQty"]));
                }
                if ((ds.Tables["ResException"] != null)) {
                    base.Tables.Add(new ResExceptionDataTable(ds.Tables["ResException"]));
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
        public ResourceDataTable Resource {
            get {
                return this.tableResource;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ResQtyDataTable ResQty {
            get {
                return this.tableResQty;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Browsable(false)]
        public ResExceptionDataTable ResException {
            get {
                return this.tableResException;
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
            ResourceDs cln = ((ResourceDs)(base.Clone()));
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
                if ((ds.Tables["Resource"] != null)) {
                    base.Tables.Add(new ResourceDataTable(ds.Tables["Resource"]));
                }
                if ((ds.Tables["ResQty"] != null)) {
                    base.Tables.Add(new ResQtyDataTable(ds.Tables["ResQty"]));
                }
                if ((ds.Tables["ResException"] != null)) {
                    base.Tables.Add(new ResExceptionDataTable(ds.Tables["ResException"]));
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
            this.tableResource = ((ResourceDataTable)(base.Tables["Resource"]));
            if ((initTable == true)) {
                if ((this.tableResource != null)) {
                    this.tableResource.InitVars();
                }
            }
            this.tableResQty = ((ResQtyDataTable)(base.Tables["ResQty"]));
            if ((initTable == true)) {
                if ((this.tableResQty != null)) {
                    this.tableResQty.InitVars();
                }
            }
            this.tableResException = ((ResExceptionDataTable)(base.Tables["ResException"]));
            if ((initTable == true)) {
                if ((this.tableResException != null)) {
                    this.tableResException.InitVars();
                }
            }
            this.relationsfc_resourcesfc_resqty = this.Relations["sfc_resourcesfc_resqty"];
            this.relationsfc_resqtysfc_resexception = this.Relations["sfc_resqtysfc_resexception"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "ResourceDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/ResourceDs.xsd";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableResource = new ResourceDataTable();
            base.Tables.Add(this.tableResource);
            this.tableResQty = new ResQtyDataTable();
            base.Tables.Add(this.tableResQty);
            this.tableResException = new ResExceptionDataTable();
            base.Tables.Add(this.tableResException);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("sfc_resourcesfc_resqty", new global::System.Data.DataColumn[] {
                        this.tableResource.ResIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableResQty.ResIdColumn});
            this.tableResQty.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("sfc_resqtysfc_resexception", new global::System.Data.DataColumn[] {
                        this.tableResQty.WcResIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableResException.WcResIdColumn});
            this.tableResException.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationsfc_resourcesfc_resqty = new global::System.Data.DataRelation("sfc_resourcesfc_resqty", new global::System.Data.DataColumn[] {
                        this.tableResource.ResIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableResQty.ResIdColumn}, false);
            this.Relations.Add(this.relationsfc_resourcesfc_resqty);
            this.relationsfc_resqtysfc_resexception = new global::System.Data.DataRelation("sfc_resqtysfc_resexception", new global::System.Data.DataColumn[] {
                        this.tableResQty.WcResIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableResException.WcResIdColumn}, false);
            this.Relations.Add(this.relationsfc_resqtysfc_resexception);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeResource() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeResQty() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeResException() {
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
            ResourceDs ds = new ResourceDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        public delegate void ResourceRowChangeEventHandler(object sender, ResourceRowChangeEvent e);
        
        public delegate void ResQtyRowChangeEventHandler(object sender, ResQtyRowChangeEvent e);
        
        public delegate void ResExceptionRowChangeEventHandler(object sender, ResExceptionRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ResourceDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnResId;
            
            private global::System.Data.DataColumn columnResCode;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnResType;
            
            private global::System.Data.DataColumn columnCreateDate;
            
            private global::System.Data.DataColumn columnCreateUser;
            
            private global::System.Data.DataColumn columnModifyDate;
            
            private global::System.Data.DataColumn columnModifyUser;
            
            private global::System.Data.DataColumn columnUpdCount;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnVTid;
            
            private global::System.Data.DataColumn columnBaseType;
            
            private global::System.Data.DataColumn columnFeeType;
            
            private global::System.Data.DataColumn columnDefine1;
            
            private global::System.Data.DataColumn columnDefine2;
            
            private global::System.Data.DataColumn columnDefine3;
            
            private global::System.Data.DataColumn columnDefine4;
            
            private global::System.Data.DataColumn columnDefine5;
            
            private global::System.Data.DataColumn columnDefine6;
            
            private global::System.Data.DataColumn columnDefine7;
            
            private global::System.Data.DataColumn columnDefine8;
            
            private global::System.Data.DataColumn columnDefine9;
            
            private global::System.Data.DataColumn columnDefine10;
            
            private global::System.Data.DataColumn columnDefine11;
            
            private global::System.Data.DataColumn columnDefine12;
            
            private global::System.Data.DataColumn columnDefine13;
            
            private global::System.Data.DataColumn columnDefine14;
            
            private global::System.Data.DataColumn columnDefine15;
            
            private global::System.Data.DataColumn columnCreateTime;
            
            private global::System.Data.DataColumn columnModifyTime;
            
            private global::System.Data.DataColumn columnDefine16;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResourceDataTable() {
                this.TableName = "Resource";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ResourceDataTable(global::System.Data.DataTable table) {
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
            protected ResourceDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResIdColumn {
                get {
                    return this.columnResId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResCodeColumn {
                get {
                    return this.columnResCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResTypeColumn {
                get {
                    return this.columnResType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateUserColumn {
                get {
                    return this.columnCreateUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyDateColumn {
                get {
                    return this.columnModifyDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyUserColumn {
                get {
                    return this.columnModifyUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdCountColumn {
                get {
                    return this.columnUpdCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseTypeColumn {
                get {
                    return this.columnBaseType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeeTypeColumn {
                get {
                    return this.columnFeeType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define1Column {
                get {
                    return this.columnDefine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define2Column {
                get {
                    return this.columnDefine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define3Column {
                get {
                    return this.columnDefine3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define4Column {
                get {
                    return this.columnDefine4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define5Column {
                get {
                    return this.columnDefine5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define6Column {
                get {
                    return this.columnDefine6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define7Column {
                get {
                    return this.columnDefine7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define8Column {
                get {
                    return this.columnDefine8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define9Column {
                get {
                    return this.columnDefine9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define10Column {
                get {
                    return this.columnDefine10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define11Column {
                get {
                    return this.columnDefine11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define12Column {
                get {
                    return this.columnDefine12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define13Column {
                get {
                    return this.columnDefine13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define14Column {
                get {
                    return this.columnDefine14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define15Column {
                get {
                    return this.columnDefine15;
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
            public global::System.Data.DataColumn Define16Column {
                get {
                    return this.columnDefine16;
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
            public ResourceRow this[int index] {
                get {
                    return ((ResourceRow)(this.Rows[index]));
                }
            }
            
            public event ResourceRowChangeEventHandler ResourceRowChanging;
            
            public event ResourceRowChangeEventHandler ResourceRowChanged;
            
            public event ResourceRowChangeEventHandler ResourceRowDeleting;
            
            public event ResourceRowChangeEventHandler ResourceRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddResourceRow(ResourceRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResourceRow AddResourceRow(string ResCode, string Description, byte ResType, System.DateTime CreateDate, string CreateUser, System.DateTime ModifyDate, string ModifyUser, int UpdCount, byte[] Ufts, int VTid, byte BaseType, byte FeeType, string Define1, string Define2, string Define3, System.DateTime Define4, int Define5, System.DateTime Define6, double Define7, string Define8, string Define9, string Define10, string Define11, string Define12, string Define13, string Define14, int Define15, System.DateTime CreateTime, System.DateTime ModifyTime, double Define16) {
                ResourceRow rowResourceRow = ((ResourceRow)(this.NewRow()));
                rowResourceRow.ItemArray = new object[] {
                        null,
                        ResCode,
                        Description,
                        ResType,
                        CreateDate,
                        CreateUser,
                        ModifyDate,
                        ModifyUser,
                        UpdCount,
                        Ufts,
                        VTid,
                        BaseType,
                        FeeType,
                        Define1,
                        Define2,
                        Define3,
                        Define4,
                        Define5,
                        Define6,
                        Define7,
                        Define8,
                        Define9,
                        Define10,
                        Define11,
                        Define12,
                        Define13,
                        Define14,
                        Define15,
                        CreateTime,
                        ModifyTime,
                        Define16};
                this.Rows.Add(rowResourceRow);
                return rowResourceRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResourceRow FindByResId(int ResId) {
                return ((ResourceRow)(this.Rows.Find(new object[] {
                            ResId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ResourceDataTable cln = ((ResourceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ResourceDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnResId = base.Columns["ResId"];
                this.columnResCode = base.Columns["ResCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnResType = base.Columns["ResType"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnModifyDate = base.Columns["ModifyDate"];
                this.columnModifyUser = base.Columns["ModifyUser"];
                this.columnUpdCount = base.Columns["UpdCount"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnVTid = base.Columns["VTid"];
                this.columnBaseType = base.Columns["BaseType"];
                this.columnFeeType = base.Columns["FeeType"];
                this.columnDefine1 = base.Columns["Define1"];
                this.columnDefine2 = base.Columns["Define2"];
                this.columnDefine3 = base.Columns["Define3"];
                this.columnDefine4 = base.Columns["Define4"];
                this.columnDefine5 = base.Columns["Define5"];
                this.columnDefine6 = base.Columns["Define6"];
                this.columnDefine7 = base.Columns["Define7"];
                this.columnDefine8 = base.Columns["Define8"];
                this.columnDefine9 = base.Columns["Define9"];
                this.columnDefine10 = base.Columns["Define10"];
                this.columnDefine11 = base.Columns["Define11"];
                this.columnDefine12 = base.Columns["Define12"];
                this.columnDefine13 = base.Columns["Define13"];
                this.columnDefine14 = base.Columns["Define14"];
                this.columnDefine15 = base.Columns["Define15"];
                this.columnCreateTime = base.Columns["CreateTime"];
                this.columnModifyTime = base.Columns["ModifyTime"];
                this.columnDefine16 = base.Columns["Define16"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnResId = new global::System.Data.DataColumn("ResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResId);
                this.columnResCode = new global::System.Data.DataColumn("ResCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnResType = new global::System.Data.DataColumn("ResType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResType);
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
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnFeeType = new global::System.Data.DataColumn("FeeType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeType);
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
                this.columnCreateTime = new global::System.Data.DataColumn("CreateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new global::System.Data.DataColumn("ModifyTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                this.columnDefine16 = new global::System.Data.DataColumn("Define16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine16);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ResourceDsKey1", new global::System.Data.DataColumn[] {
                                this.columnResId}, true));
                this.columnResId.AutoIncrement = true;
                this.columnResId.AllowDBNull = false;
                this.columnResId.Unique = true;
                this.columnResType.DefaultValue = ((byte)(1));
                this.columnUpdCount.DefaultValue = 0;
                this.columnUfts.ReadOnly = true;
                this.columnBaseType.DefaultValue = ((byte)(1));
                this.columnFeeType.DefaultValue = ((byte)(1));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResourceRow NewResourceRow() {
                return ((ResourceRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ResourceRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ResourceRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ResourceRowChanged != null)) {
                    this.ResourceRowChanged(this, new ResourceRowChangeEvent(((ResourceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ResourceRowChanging != null)) {
                    this.ResourceRowChanging(this, new ResourceRowChangeEvent(((ResourceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ResourceRowDeleted != null)) {
                    this.ResourceRowDeleted(this, new ResourceRowChangeEvent(((ResourceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ResourceRowDeleting != null)) {
                    this.ResourceRowDeleting(this, new ResourceRowChangeEvent(((ResourceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveResourceRow(ResourceRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ResourceDs ds = new ResourceDs();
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
                attribute2.FixedValue = "ResourceDataTable";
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
        public partial class ResQtyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnWcResId;
            
            private global::System.Data.DataColumn columnResId;
            
            private global::System.Data.DataColumn columnWcId;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnKeyFlag;
            
            private global::System.Data.DataColumn columnCrpFlag;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnUseRate;
            
            private global::System.Data.DataColumn columnEffRate;
            
            private global::System.Data.DataColumn columnFiniteScheduleRel;
            
            private global::System.Data.DataColumn columnOverRate;
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyDataTable() {
                this.TableName = "ResQty";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ResQtyDataTable(global::System.Data.DataTable table) {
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
            protected ResQtyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcResIdColumn {
                get {
                    return this.columnWcResId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResIdColumn {
                get {
                    return this.columnResId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KeyFlagColumn {
                get {
                    return this.columnKeyFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CrpFlagColumn {
                get {
                    return this.columnCrpFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseRateColumn {
                get {
                    return this.columnUseRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EffRateColumn {
                get {
                    return this.columnEffRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FiniteScheduleRelColumn {
                get {
                    return this.columnFiniteScheduleRel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OverRateColumn {
                get {
                    return this.columnOverRate;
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyRow this[int index] {
                get {
                    return ((ResQtyRow)(this.Rows[index]));
                }
            }
            
            public event ResQtyRowChangeEventHandler ResQtyRowChanging;
            
            public event ResQtyRowChangeEventHandler ResQtyRowChanged;
            
            public event ResQtyRowChangeEventHandler ResQtyRowDeleting;
            
            public event ResQtyRowChangeEventHandler ResQtyRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddResQtyRow(ResQtyRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyRow AddResQtyRow(ResourceRow parentResourceRowBysfc_resourcesfc_resqty, int WcId, decimal Qty, bool KeyFlag, bool CrpFlag, byte[] Ufts, decimal UseRate, decimal EffRate, bool FiniteScheduleRel, decimal OverRate, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37) {
                ResQtyRow rowResQtyRow = ((ResQtyRow)(this.NewRow()));
                rowResQtyRow.ItemArray = new object[] {
                        null,
                        parentResourceRowBysfc_resourcesfc_resqty[0],
                        WcId,
                        Qty,
                        KeyFlag,
                        CrpFlag,
                        Ufts,
                        UseRate,
                        EffRate,
                        FiniteScheduleRel,
                        OverRate,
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
                        Define37};
                this.Rows.Add(rowResQtyRow);
                return rowResQtyRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyRow FindByWcResId(int WcResId) {
                return ((ResQtyRow)(this.Rows.Find(new object[] {
                            WcResId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ResQtyDataTable cln = ((ResQtyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ResQtyDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWcResId = base.Columns["WcResId"];
                this.columnResId = base.Columns["ResId"];
                this.columnWcId = base.Columns["WcId"];
                this.columnQty = base.Columns["Qty"];
                this.columnKeyFlag = base.Columns["KeyFlag"];
                this.columnCrpFlag = base.Columns["CrpFlag"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnUseRate = base.Columns["UseRate"];
                this.columnEffRate = base.Columns["EffRate"];
                this.columnFiniteScheduleRel = base.Columns["FiniteScheduleRel"];
                this.columnOverRate = base.Columns["OverRate"];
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
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWcResId = new global::System.Data.DataColumn("WcResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcResId);
                this.columnResId = new global::System.Data.DataColumn("ResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResId);
                this.columnWcId = new global::System.Data.DataColumn("WcId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcId);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnKeyFlag = new global::System.Data.DataColumn("KeyFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKeyFlag);
                this.columnCrpFlag = new global::System.Data.DataColumn("CrpFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrpFlag);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnUseRate = new global::System.Data.DataColumn("UseRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseRate);
                this.columnEffRate = new global::System.Data.DataColumn("EffRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffRate);
                this.columnFiniteScheduleRel = new global::System.Data.DataColumn("FiniteScheduleRel", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFiniteScheduleRel);
                this.columnOverRate = new global::System.Data.DataColumn("OverRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverRate);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ResourceDsKey2", new global::System.Data.DataColumn[] {
                                this.columnWcResId}, true));
                this.columnWcResId.AutoIncrement = true;
                this.columnWcResId.AllowDBNull = false;
                this.columnWcResId.Unique = true;
                this.columnResId.AllowDBNull = false;
                this.columnQty.DefaultValue = ((decimal)(1));
                this.columnKeyFlag.DefaultValue = false;
                this.columnCrpFlag.DefaultValue = true;
                this.columnUfts.ReadOnly = true;
                this.columnUseRate.DefaultValue = ((decimal)(100.00m));
                this.columnEffRate.DefaultValue = ((decimal)(100.00m));
                this.columnFiniteScheduleRel.DefaultValue = false;
                this.columnOverRate.DefaultValue = ((decimal)(100.00m));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyRow NewResQtyRow() {
                return ((ResQtyRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ResQtyRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ResQtyRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ResQtyRowChanged != null)) {
                    this.ResQtyRowChanged(this, new ResQtyRowChangeEvent(((ResQtyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ResQtyRowChanging != null)) {
                    this.ResQtyRowChanging(this, new ResQtyRowChangeEvent(((ResQtyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ResQtyRowDeleted != null)) {
                    this.ResQtyRowDeleted(this, new ResQtyRowChangeEvent(((ResQtyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ResQtyRowDeleting != null)) {
                    this.ResQtyRowDeleting(this, new ResQtyRowChangeEvent(((ResQtyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveResQtyRow(ResQtyRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ResourceDs ds = new ResourceDs();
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
                attribute2.FixedValue = "ResQtyDataTable";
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
        public partial class ResExceptionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnExceptionId;
            
            private global::System.Data.DataColumn columnWcResId;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnEndDate;
            
            private global::System.Data.DataColumn columnWorkHour;
            
            private global::System.Data.DataColumn columnResQty;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnVTid;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResExceptionDataTable() {
                this.TableName = "ResException";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ResExceptionDataTable(global::System.Data.DataTable table) {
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
            protected ResExceptionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExceptionIdColumn {
                get {
                    return this.columnExceptionId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcResIdColumn {
                get {
                    return this.columnWcResId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndDateColumn {
                get {
                    return this.columnEndDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHourColumn {
                get {
                    return this.columnWorkHour;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResQtyColumn {
                get {
                    return this.columnResQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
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
            public ResExceptionRow this[int index] {
                get {
                    return ((ResExceptionRow)(this.Rows[index]));
                }
            }
            
            public event ResExceptionRowChangeEventHandler ResExceptionRowChanging;
            
            public event ResExceptionRowChangeEventHandler ResExceptionRowChanged;
            
            public event ResExceptionRowChangeEventHandler ResExceptionRowDeleting;
            
            public event ResExceptionRowChangeEventHandler ResExceptionRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddResExceptionRow(ResExceptionRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResExceptionRow AddResExceptionRow(ResQtyRow parentResQtyRowBysfc_resqtysfc_resexception, System.DateTime StartDate, System.DateTime EndDate, decimal WorkHour, decimal ResQty, byte[] Ufts, int VTid) {
                ResExceptionRow rowResExceptionRow = ((ResExceptionRow)(this.NewRow()));
                rowResExceptionRow.ItemArray = new object[] {
                        null,
                        parentResQtyRowBysfc_resqtysfc_resexception[0],
                        StartDate,
                        EndDate,
                        WorkHour,
                        ResQty,
                        Ufts,
                        VTid};
                this.Rows.Add(rowResExceptionRow);
                return rowResExceptionRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResExceptionRow FindByExceptionId(int ExceptionId) {
                return ((ResExceptionRow)(this.Rows.Find(new object[] {
                            ExceptionId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ResExceptionDataTable cln = ((ResExceptionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ResExceptionDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnExceptionId = base.Columns["ExceptionId"];
                this.columnWcResId = base.Columns["WcResId"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnEndDate = base.Columns["EndDate"];
                this.columnWorkHour = base.Columns["WorkHour"];
                this.columnResQty = base.Columns["ResQty"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnVTid = base.Columns["VTid"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnExceptionId = new global::System.Data.DataColumn("ExceptionId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExceptionId);
                this.columnWcResId = new global::System.Data.DataColumn("WcResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcResId);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnEndDate = new global::System.Data.DataColumn("EndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndDate);
                this.columnWorkHour = new global::System.Data.DataColumn("WorkHour", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHour);
                this.columnResQty = new global::System.Data.DataColumn("ResQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResQty);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ResourceDsKey3", new global::System.Data.DataColumn[] {
                                this.columnExceptionId}, true));
                this.columnExceptionId.AutoIncrement = true;
                this.columnExceptionId.AllowDBNull = false;
                this.columnExceptionId.Unique = true;
                this.columnWcResId.AllowDBNull = false;
                this.columnWorkHour.DefaultValue = ((decimal)(0));
                this.columnResQty.DefaultValue = ((decimal)(0));
                this.columnUfts.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResExceptionRow NewResExceptionRow() {
                return ((ResExceptionRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ResExceptionRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ResExceptionRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ResExceptionRowChanged != null)) {
                    this.ResExceptionRowChanged(this, new ResExceptionRowChangeEvent(((ResExceptionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ResExceptionRowChanging != null)) {
                    this.ResExceptionRowChanging(this, new ResExceptionRowChangeEvent(((ResExceptionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ResExceptionRowDeleted != null)) {
                    this.ResExceptionRowDeleted(this, new ResExceptionRowChangeEvent(((ResExceptionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ResExceptionRowDeleting != null)) {
                    this.ResExceptionRowDeleting(this, new ResExceptionRowChangeEvent(((ResExceptionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveResExceptionRow(ResExceptionRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ResourceDs ds = new ResourceDs();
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
                attribute2.FixedValue = "ResExceptionDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ResourceRow : global::System.Data.DataRow {
            
            private ResourceDataTable tableResource;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ResourceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableResource = ((ResourceDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResId {
                get {
                    return ((int)(this[this.tableResource.ResIdColumn]));
                }
                set {
                    this[this.tableResource.ResIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResCode {
                get {
                    try {
                        return ((string)(this[this.tableResource.ResCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“ResCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.ResCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableResource.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ResType {
                get {
                    try {
                        return ((byte)(this[this.tableResource.ResTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“ResType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.ResTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResource.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tableResource.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResource.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableResource.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.ModifyUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tableResource.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.UpdCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableResource.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tableResource.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BaseType {
                get {
                    try {
                        return ((byte)(this[this.tableResource.BaseTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“BaseType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.BaseTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FeeType {
                get {
                    try {
                        return ((byte)(this[this.tableResource.FeeTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“FeeType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.FeeTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResource.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tableResource.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResource.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tableResource.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tableResource.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tableResource.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResource.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.CreateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResource.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.ModifyTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tableResource.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Resource”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResource.Define16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResCodeNull() {
                return this.IsNull(this.tableResource.ResCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResCodeNull() {
                this[this.tableResource.ResCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableResource.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableResource.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResTypeNull() {
                return this.IsNull(this.tableResource.ResTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResTypeNull() {
                this[this.tableResource.ResTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tableResource.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tableResource.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tableResource.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tableResource.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tableResource.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tableResource.ModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableResource.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableResource.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tableResource.UpdCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tableResource.UpdCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableResource.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableResource.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tableResource.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableResource.VTidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseTypeNull() {
                return this.IsNull(this.tableResource.BaseTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseTypeNull() {
                this[this.tableResource.BaseTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeTypeNull() {
                return this.IsNull(this.tableResource.FeeTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeTypeNull() {
                this[this.tableResource.FeeTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableResource.Define1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tableResource.Define1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableResource.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableResource.Define2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tableResource.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableResource.Define3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tableResource.Define4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tableResource.Define4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tableResource.Define5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableResource.Define5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tableResource.Define6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableResource.Define6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tableResource.Define7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableResource.Define7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableResource.Define8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tableResource.Define8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableResource.Define9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableResource.Define9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableResource.Define10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tableResource.Define10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableResource.Define11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableResource.Define11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableResource.Define12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableResource.Define12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableResource.Define13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableResource.Define13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableResource.Define14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableResource.Define14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tableResource.Define15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableResource.Define15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tableResource.CreateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tableResource.CreateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tableResource.ModifyTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tableResource.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tableResource.Define16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tableResource.Define16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyRow[] GetResQtyRows() {
                return ((ResQtyRow[])(this.GetChildRows(this.Table.ChildRelations["sfc_resourcesfc_resqty"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ResQtyRow : global::System.Data.DataRow {
            
            private ResQtyDataTable tableResQty;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ResQtyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableResQty = ((ResQtyDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcResId {
                get {
                    return ((int)(this[this.tableResQty.WcResIdColumn]));
                }
                set {
                    this[this.tableResQty.WcResIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResId {
                get {
                    return ((int)(this[this.tableResQty.ResIdColumn]));
                }
                set {
                    this[this.tableResQty.ResIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcId {
                get {
                    try {
                        return ((int)(this[this.tableResQty.WcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“WcId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.WcIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tableResQty.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool KeyFlag {
                get {
                    try {
                        return ((bool)(this[this.tableResQty.KeyFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“KeyFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.KeyFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool CrpFlag {
                get {
                    try {
                        return ((bool)(this[this.tableResQty.CrpFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“CrpFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.CrpFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableResQty.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal UseRate {
                get {
                    try {
                        return ((decimal)(this[this.tableResQty.UseRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“UseRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.UseRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal EffRate {
                get {
                    try {
                        return ((decimal)(this[this.tableResQty.EffRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“EffRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.EffRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FiniteScheduleRel {
                get {
                    try {
                        return ((bool)(this[this.tableResQty.FiniteScheduleRelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“FiniteScheduleRel”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.FiniteScheduleRelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OverRate {
                get {
                    try {
                        return ((decimal)(this[this.tableResQty.OverRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“OverRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.OverRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableResQty.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableResQty.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableResQty.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableResQty.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableResQty.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResQty.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResQty.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResQty”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResQty.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResourceRow ResourceRow {
                get {
                    return ((ResourceRow)(this.GetParentRow(this.Table.ParentRelations["sfc_resourcesfc_resqty"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_resourcesfc_resqty"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tableResQty.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tableResQty.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableResQty.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableResQty.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKeyFlagNull() {
                return this.IsNull(this.tableResQty.KeyFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKeyFlagNull() {
                this[this.tableResQty.KeyFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrpFlagNull() {
                return this.IsNull(this.tableResQty.CrpFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCrpFlagNull() {
                this[this.tableResQty.CrpFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableResQty.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableResQty.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseRateNull() {
                return this.IsNull(this.tableResQty.UseRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseRateNull() {
                this[this.tableResQty.UseRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffRateNull() {
                return this.IsNull(this.tableResQty.EffRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffRateNull() {
                this[this.tableResQty.EffRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFiniteScheduleRelNull() {
                return this.IsNull(this.tableResQty.FiniteScheduleRelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFiniteScheduleRelNull() {
                this[this.tableResQty.FiniteScheduleRelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOverRateNull() {
                return this.IsNull(this.tableResQty.OverRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOverRateNull() {
                this[this.tableResQty.OverRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableResQty.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableResQty.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableResQty.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableResQty.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableResQty.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableResQty.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableResQty.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableResQty.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableResQty.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableResQty.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableResQty.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableResQty.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableResQty.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableResQty.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableResQty.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableResQty.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableResQty.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableResQty.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableResQty.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableResQty.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableResQty.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableResQty.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableResQty.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableResQty.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableResQty.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableResQty.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableResQty.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableResQty.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableResQty.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableResQty.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableResQty.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableResQty.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResExceptionRow[] GetResExceptionRows() {
                return ((ResExceptionRow[])(this.GetChildRows(this.Table.ChildRelations["sfc_resqtysfc_resexception"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ResExceptionRow : global::System.Data.DataRow {
            
            private ResExceptionDataTable tableResException;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ResExceptionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableResException = ((ResExceptionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ExceptionId {
                get {
                    return ((int)(this[this.tableResException.ExceptionIdColumn]));
                }
                set {
                    this[this.tableResException.ExceptionIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcResId {
                get {
                    return ((int)(this[this.tableResException.WcResIdColumn]));
                }
                set {
                    this[this.tableResException.WcResIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResException.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResException”中列“StartDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResException.StartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableResException.EndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResException”中列“EndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResException.EndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal WorkHour {
                get {
                    try {
                        return ((decimal)(this[this.tableResException.WorkHourColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResException”中列“WorkHour”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResException.WorkHourColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ResQty {
                get {
                    try {
                        return ((decimal)(this[this.tableResException.ResQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResException”中列“ResQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResException.ResQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableResException.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResException”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResException.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tableResException.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“ResException”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableResException.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyRow ResQtyRow {
                get {
                    return ((ResQtyRow)(this.GetParentRow(this.Table.ParentRelations["sfc_resqtysfc_resexception"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_resqtysfc_resexception"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tableResException.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tableResException.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDateNull() {
                return this.IsNull(this.tableResException.EndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDateNull() {
                this[this.tableResException.EndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHourNull() {
                return this.IsNull(this.tableResException.WorkHourColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHourNull() {
                this[this.tableResException.WorkHourColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResQtyNull() {
                return this.IsNull(this.tableResException.ResQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResQtyNull() {
                this[this.tableResException.ResQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableResException.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableResException.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tableResException.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableResException.VTidColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRowChangeEvent class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ResourceRowChangeEvent : global::System.EventArgs {
            
            private ResourceRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResourceRowChangeEvent(ResourceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResourceRow Row {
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
        ///Represents strongly named DataRowChangeEvent class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ResQtyRowChangeEvent : global::System.EventArgs {
            
            private ResQtyRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyRowChangeEvent(ResQtyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResQtyRow Row {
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
        ///Represents strongly named DataRowChangeEvent class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ResExceptionRowChangeEvent : global::System.EventArgs {
            
            private ResExceptionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResExceptionRowChangeEvent(ResExceptionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ResExceptionRow Row {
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
