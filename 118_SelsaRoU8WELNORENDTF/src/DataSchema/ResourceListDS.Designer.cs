#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("ResourceListDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class ResourceListDS : global::System.Data.DataSet {
        
        private HeaderDataTable tableHeader;
        
        private BodyDataTable tableBody;

        private global::System.Data.DataRelation relationHeaderBody;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ResourceListDS() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected ResourceListDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
                if ((ds.Tables["Header"] != null)) {
                    base.Tables.Add(new HeaderDataTable(ds.Tables["Header"]));
                }
                if ((ds.Tables["Body"] != null)) {
                    base.Tables.Add(new BodyDataTable(ds.Tables["Body"]));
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
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Browsable(false)]
        public HeaderDataTable Header {
            get {
                return this.tableHeader;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Browsable(false)]
        public BodyDataTable Body {
            get {
                return this.tableBody;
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
            ResourceListDS cln = ((ResourceListDS)(base.Clone()));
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
                if ((ds.Tables["Header"] != null)) {
                    base.Tables.Add(new HeaderDataTable(ds.Tables["Header"]));
                }
                if ((ds.Tables["Body"] != null)) {
                    base.Tables.Add(new BodyDataTable(ds.Tables["Body"]));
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
            this.tableHeader = ((HeaderDataTable)(base.Tables["Header"]));
            if ((initTable == true)) {
                if ((this.tableHeader != null)) {
                    this.tableHeader.InitVars();
                }
            }
            this.tableBody = ((BodyDataTable)(base.Tables["Body"]));
            if ((initTable == true)) {
                if ((this.tableBody != null)) {
                    this.tableBody.InitVars();
                }
            }
            this.relationHeaderBody = this.Relations["HeaderBody"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "ResourceListDS";
            this.Prefix = "";
            this.Locale = new System.Globalization.CultureInfo("zh-CN");
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableHeader = new HeaderDataTable();
            base.Tables.Add(this.tableHeader);
            this.tableBody = new BodyDataTable();
            base.Tables.Add(this.tableBody);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("HeaderBody", new global::System.Data.DataColumn[] {
                        this.tableHeader.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBody.IDColumn});
            this.tableBody.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationHeaderBody = new global::System.Data.DataRelation("HeaderBody", new global::System.Data.DataColumn[] {
                        this.tableHeader.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBody.IDColumn}, false);
            this.Relations.Add(this.relationHeaderBody);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeHeader() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeBody() {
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
            ResourceListDS ds = new ResourceListDS();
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
        public class HeaderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnInvCode;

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

            private global::System.Data.DataColumn columnVersion;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderDataTable() {
                this.TableName = "Header";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HeaderDataTable(global::System.Data.DataTable table) {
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
            protected HeaderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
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
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public event HeaderRowChangeEventHandler HeaderRowChanging;
            public event HeaderRowChangeEventHandler HeaderRowChanged;
            public event HeaderRowChangeEventHandler HeaderRowDeleting;
            public event HeaderRowChangeEventHandler HeaderRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow this[int index] {
                get {
                    return ((HeaderRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddHeaderRow(HeaderRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow AddHeaderRow(int ID, string InvCode, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, string Version) {
                HeaderRow rowHeaderRow = ((HeaderRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        InvCode,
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
                        Version};
                rowHeaderRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHeaderRow);
                return rowHeaderRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow FindByID(int ID) {
                return ((HeaderRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                HeaderDataTable cln = ((HeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HeaderDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnInvCode = base.Columns["InvCode"];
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
                this.columnVersion = base.Columns["Version"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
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
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("resourcelistKey1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow NewHeaderRow() {
                return ((HeaderRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HeaderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(HeaderRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HeaderRowChanged != null)) {
                    this.HeaderRowChanged(this, new HeaderRowChangeEvent(((HeaderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HeaderRowChanging != null)) {
                    this.HeaderRowChanging(this, new HeaderRowChangeEvent(((HeaderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HeaderRowDeleted != null)) {
                    this.HeaderRowDeleted(this, new HeaderRowChangeEvent(((HeaderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HeaderRowDeleting != null)) {
                    this.HeaderRowDeleting(this, new HeaderRowChangeEvent(((HeaderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveHeaderRow(HeaderRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ResourceListDS ds = new ResourceListDS();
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
                attribute2.FixedValue = "HeaderDataTable";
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
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class BodyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnDID;

            private global::System.Data.DataColumn columnID;

            private global::System.Data.DataColumn columnWcCode;

            private global::System.Data.DataColumn columnResCode;

            private global::System.Data.DataColumn columnBaseType;

            private global::System.Data.DataColumn columnBaseQtyN;

            private global::System.Data.DataColumn columnBaseQtyD;

            private global::System.Data.DataColumn columnSourcePartId;

            private global::System.Data.DataColumn columnUseQty;

            private global::System.Data.DataColumn columnOpSeq;

            private global::System.Data.DataColumn columnWorkHr;

            private global::System.Data.DataColumn columnEffRate;

            private global::System.Data.DataColumn columnSourceType;

            private global::System.Data.DataColumn columnInvCode;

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

            private global::System.Data.DataColumn columnOffSet;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyDataTable() {
                this.TableName = "Body";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BodyDataTable(global::System.Data.DataTable table) {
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
            protected BodyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DIDColumn {
                get {
                    return this.columnDID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcCodeColumn {
                get {
                    return this.columnWcCode;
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
            public global::System.Data.DataColumn SourcePartIdColumn {
                get {
                    return this.columnSourcePartId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseQtyColumn {
                get {
                    return this.columnUseQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpSeqColumn {
                get {
                    return this.columnOpSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrColumn {
                get {
                    return this.columnWorkHr;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EffRateColumn {
                get {
                    return this.columnEffRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceTypeColumn {
                get {
                    return this.columnSourceType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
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
            public global::System.Data.DataColumn OffSetColumn {
                get {
                    return this.columnOffSet;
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
            public BodyRow this[int index] {
                get {
                    return ((BodyRow)(this.Rows[index]));
                }
            }

            public event BodyRowChangeEventHandler BodyRowChanging;
            public event BodyRowChangeEventHandler BodyRowChanged;
            public event BodyRowChangeEventHandler BodyRowDeleting;
            public event BodyRowChangeEventHandler BodyRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBodyRow(BodyRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow AddBodyRow(int DID, HeaderRow parentHeaderRowByHeaderBody, string WcCode, string ResCode, string BaseType, string BaseQtyN, string BaseQtyD, string SourcePartId, string UseQty, string OpSeq, string WorkHr, string EffRate, string SourceType, string InvCode, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, string OffSet) {
                BodyRow rowBodyRow = ((BodyRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DID,
                        null,
                        WcCode,
                        ResCode,
                        BaseType,
                        BaseQtyN,
                        BaseQtyD,
                        SourcePartId,
                        UseQty,
                        OpSeq,
                        WorkHr,
                        EffRate,
                        SourceType,
                        InvCode,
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
                        OffSet};
                if ((parentHeaderRowByHeaderBody != null)) {
                    columnValuesArray[1] = parentHeaderRowByHeaderBody[0];
                }
                rowBodyRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBodyRow);
                return rowBodyRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow FindByDID(int DID) {
                return ((BodyRow)(this.Rows.Find(new object[] {
                            DID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BodyDataTable cln = ((BodyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BodyDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDID = base.Columns["DID"];
                this.columnID = base.Columns["ID"];
                this.columnWcCode = base.Columns["WcCode"];
                this.columnResCode = base.Columns["ResCode"];
                this.columnBaseType = base.Columns["BaseType"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnSourcePartId = base.Columns["SourcePartId"];
                this.columnUseQty = base.Columns["UseQty"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnWorkHr = base.Columns["WorkHr"];
                this.columnEffRate = base.Columns["EffRate"];
                this.columnSourceType = base.Columns["SourceType"];
                this.columnInvCode = base.Columns["InvCode"];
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
                this.columnOffSet = base.Columns["OffSet"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDID = new global::System.Data.DataColumn("DID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnWcCode = new global::System.Data.DataColumn("WcCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnResCode = new global::System.Data.DataColumn("ResCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResCode);
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnBaseQtyN = new global::System.Data.DataColumn("BaseQtyN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
                this.columnBaseQtyD = new global::System.Data.DataColumn("BaseQtyD", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnSourcePartId = new global::System.Data.DataColumn("SourcePartId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourcePartId);
                this.columnUseQty = new global::System.Data.DataColumn("UseQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseQty);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                this.columnEffRate = new global::System.Data.DataColumn("EffRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffRate);
                this.columnSourceType = new global::System.Data.DataColumn("SourceType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceType);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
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
                this.columnOffSet = new global::System.Data.DataColumn("OffSet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOffSet);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("resourcelistKey2", new global::System.Data.DataColumn[] {
                                this.columnDID}, true));
                this.columnDID.AllowDBNull = false;
                this.columnDID.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow NewBodyRow() {
                return ((BodyRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BodyRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BodyRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BodyRowChanged != null)) {
                    this.BodyRowChanged(this, new BodyRowChangeEvent(((BodyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BodyRowChanging != null)) {
                    this.BodyRowChanging(this, new BodyRowChangeEvent(((BodyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BodyRowDeleted != null)) {
                    this.BodyRowDeleted(this, new BodyRowChangeEvent(((BodyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BodyRowDeleting != null)) {
                    this.BodyRowDeleting(this, new BodyRowChangeEvent(((BodyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveBodyRow(BodyRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ResourceListDS ds = new ResourceListDS();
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
                attribute2.FixedValue = "BodyDataTable";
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
        public class HeaderRow : global::System.Data.DataRow {
            
            private HeaderDataTable tableHeader;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHeader = ((HeaderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableHeader.IDColumn]));
                }
                set {
                    this[this.tableHeader.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    try {
                        return ((string)(this[this.tableHeader.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Version”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableHeader.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableHeader.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_1Null() {
                return this.IsNull(this.tableHeader.InvFree_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_1Null() {
                this[this.tableHeader.InvFree_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_2Null() {
                return this.IsNull(this.tableHeader.InvFree_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_2Null() {
                this[this.tableHeader.InvFree_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_3Null() {
                return this.IsNull(this.tableHeader.InvFree_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_3Null() {
                this[this.tableHeader.InvFree_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_4Null() {
                return this.IsNull(this.tableHeader.InvFree_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_4Null() {
                this[this.tableHeader.InvFree_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_5Null() {
                return this.IsNull(this.tableHeader.InvFree_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_5Null() {
                this[this.tableHeader.InvFree_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_6Null() {
                return this.IsNull(this.tableHeader.InvFree_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_6Null() {
                this[this.tableHeader.InvFree_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_7Null() {
                return this.IsNull(this.tableHeader.InvFree_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_7Null() {
                this[this.tableHeader.InvFree_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_8Null() {
                return this.IsNull(this.tableHeader.InvFree_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_8Null() {
                this[this.tableHeader.InvFree_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_9Null() {
                return this.IsNull(this.tableHeader.InvFree_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_9Null() {
                this[this.tableHeader.InvFree_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_10Null() {
                return this.IsNull(this.tableHeader.InvFree_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_10Null() {
                this[this.tableHeader.InvFree_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableHeader.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableHeader.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow[] GetBodyRows() {
                if ((this.Table.ChildRelations["HeaderBody"] == null)) {
                    return new BodyRow[0];
                }
                else {
                    return ((BodyRow[])(base.GetChildRows(this.Table.ChildRelations["HeaderBody"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BodyRow : global::System.Data.DataRow {
            
            private BodyDataTable tableBody;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BodyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBody = ((BodyDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DID {
                get {
                    return ((int)(this[this.tableBody.DIDColumn]));
                }
                set {
                    this[this.tableBody.DIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tableBody.IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“ID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WcCode {
                get {
                    try {
                        return ((string)(this[this.tableBody.WcCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“WcCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.WcCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResCode {
                get {
                    try {
                        return ((string)(this[this.tableBody.ResCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“ResCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.ResCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseType {
                get {
                    try {
                        return ((string)(this[this.tableBody.BaseTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“BaseType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.BaseTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseQtyN {
                get {
                    try {
                        return ((string)(this[this.tableBody.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.BaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseQtyD {
                get {
                    try {
                        return ((string)(this[this.tableBody.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.BaseQtyDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourcePartId {
                get {
                    try {
                        return ((string)(this[this.tableBody.SourcePartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“SourcePartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.SourcePartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UseQty {
                get {
                    try {
                        return ((string)(this[this.tableBody.UseQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“UseQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.UseQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tableBody.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.OpSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WorkHr {
                get {
                    try {
                        return ((string)(this[this.tableBody.WorkHrColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“WorkHr”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.WorkHrColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EffRate {
                get {
                    try {
                        return ((string)(this[this.tableBody.EffRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“EffRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.EffRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceType {
                get {
                    try {
                        return ((string)(this[this.tableBody.SourceTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“SourceType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.SourceTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableBody.InvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“InvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.InvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OffSet {
                get {
                    try {
                        return ((string)(this[this.tableBody.OffSetColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“OffSet”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.OffSetColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow HeaderRow {
                get {
                    return ((HeaderRow)(this.GetParentRow(this.Table.ParentRelations["HeaderBody"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["HeaderBody"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableBody.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableBody.IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcCodeNull() {
                return this.IsNull(this.tableBody.WcCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcCodeNull() {
                this[this.tableBody.WcCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResCodeNull() {
                return this.IsNull(this.tableBody.ResCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResCodeNull() {
                this[this.tableBody.ResCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseTypeNull() {
                return this.IsNull(this.tableBody.BaseTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseTypeNull() {
                this[this.tableBody.BaseTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tableBody.BaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                this[this.tableBody.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                return this.IsNull(this.tableBody.BaseQtyDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                this[this.tableBody.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourcePartIdNull() {
                return this.IsNull(this.tableBody.SourcePartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourcePartIdNull() {
                this[this.tableBody.SourcePartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseQtyNull() {
                return this.IsNull(this.tableBody.UseQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseQtyNull() {
                this[this.tableBody.UseQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tableBody.OpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                this[this.tableBody.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tableBody.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tableBody.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffRateNull() {
                return this.IsNull(this.tableBody.EffRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffRateNull() {
                this[this.tableBody.EffRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceTypeNull() {
                return this.IsNull(this.tableBody.SourceTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceTypeNull() {
                this[this.tableBody.SourceTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableBody.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableBody.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_1Null() {
                return this.IsNull(this.tableBody.InvFree_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_1Null() {
                this[this.tableBody.InvFree_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_2Null() {
                return this.IsNull(this.tableBody.InvFree_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_2Null() {
                this[this.tableBody.InvFree_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_3Null() {
                return this.IsNull(this.tableBody.InvFree_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_3Null() {
                this[this.tableBody.InvFree_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_4Null() {
                return this.IsNull(this.tableBody.InvFree_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_4Null() {
                this[this.tableBody.InvFree_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_5Null() {
                return this.IsNull(this.tableBody.InvFree_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_5Null() {
                this[this.tableBody.InvFree_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_6Null() {
                return this.IsNull(this.tableBody.InvFree_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_6Null() {
                this[this.tableBody.InvFree_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_7Null() {
                return this.IsNull(this.tableBody.InvFree_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_7Null() {
                this[this.tableBody.InvFree_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_8Null() {
                return this.IsNull(this.tableBody.InvFree_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_8Null() {
                this[this.tableBody.InvFree_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_9Null() {
                return this.IsNull(this.tableBody.InvFree_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_9Null() {
                this[this.tableBody.InvFree_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_10Null() {
                return this.IsNull(this.tableBody.InvFree_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_10Null() {
                this[this.tableBody.InvFree_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOffSetNull() {
                return this.IsNull(this.tableBody.OffSetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOffSetNull() {
                this[this.tableBody.OffSetColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class HeaderRowChangeEvent : global::System.EventArgs {
            
            private HeaderRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRowChangeEvent(HeaderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow Row {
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
        public class BodyRowChangeEvent : global::System.EventArgs {
            
            private BodyRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRowChangeEvent(BodyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow Row {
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
        ///Represents the method that handles the <see cref="BodyRowChanging"/>, <see cref="BodyRowChanged"/>, <see cref="BodyRowDeleting"/>, or <see cref="BodyRowDeleted"/> events.
        ///</summary>
        public delegate void BodyRowChangeEventHandler(object sender, BodyRowChangeEvent e);
        
        /// <summary>
        ///Represents the method that handles the <see cref="HeaderRowChanging"/>, <see cref="HeaderRowChanged"/>, <see cref="HeaderRowDeleting"/>, or <see cref="HeaderRowDeleted"/> events.
        ///</summary>
        public delegate void HeaderRowChangeEventHandler(object sender, HeaderRowChangeEvent e);
    }
}
#pragma warning restore 1591
