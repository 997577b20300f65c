// The production order lines an archiving task shows for confirmation (one row per order line: order,
// line, item, quantity, free items, kind, status and dates), a typed DataSet in the plain form of the
// generated code.
namespace SelsaRo.U8.DBArchiver.WELNOREN.MO {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DispOrderDetailDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DispOrderDetailDs : global::System.Data.DataSet {
        
        /// <summary>
        /// The typed handle on the set's one table. InitVars re-reads it from Tables by the name
        /// OrderDetail, so it is null whenever no table of that name is in the set, for example
        /// right after that table has been removed.
        /// </summary>
        private OrderDetailDataTable tableOrderDetail;
        
        /// <summary>
        /// This field is the store behind the SchemaSerializationMode override. IncludeSchema means
        /// the schema is written along with the rows when the set is serialized. The deserializing
        /// constructor needs that schema to rebuild OrderDetail as the typed table.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds an empty set that holds only the typed OrderDetail table. The handler is attached
        /// after InitClass has added the table, so building the schema does not call SchemaChanged.
        /// From then on, every removal of a table or relation re-binds the typed field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DispOrderDetailDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Rebuilds a set written by a formatter, such as the BinaryFormatter that ProcessManager
        /// uses for archive files. The base is passed false so that it does not build the schema
        /// itself, which lets this constructor create OrderDetail as the typed table instead of a
        /// plain DataTable. If the table came back plain, the typed field would stay null and every
        /// typed accessor would fail.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DispOrderDetailDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary remoting format the base constructor has already restored the tables
            // and rows. The table was restored through its own serialization constructor, which
            // binds its column fields. So only the set's field is re-bound here, and
            // InitVars(false) leaves the columns alone before the schema handlers are attached.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // In the XML remoting format, the schema and the rows travel as separate strings in
            // the serialization info. The schema is read first so that GetSerializationData,
            // called further down, finds columns to put the rows in.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // When the schema is included, it is read into a plain scratch set and its OrderDetail
            // table is swapped for a typed one. The set-level settings (name, prefix, namespace,
            // locale, case sensitivity, constraint checking) are copied before the merge, so the
            // merged table follows them.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["OrderDetail"] != null)) {
                    // The copying constructor takes only the table's name and settings, not its
                    // columns. The columns and the unique key arrive with the Merge below, and
                    // until InitVars runs every column field of this table is null.
                    base.Tables.Add(new OrderDetailDataTable(ds.Tables["OrderDetail"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add lets the merge create the columns and constraints that
                // the empty typed table lacks. The scratch set holds only a schema, so no rows are
                // merged here.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds the set's field to the new typed table and then binds that table's column
                // fields to the merged columns.
                this.InitVars();
            }
            else {
                // When the schema is excluded, the typed tables already exist on this instance,
                // and the schema string is read straight into it.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Reads the rows from the serialization info into the tables built above. This has to
            // follow the schema steps, because the rows need the columns in place to be read into.
            this.GetSerializationData(info, context);
            // Attached only at the end, so that tables added during deserialization do not trigger
            // InitVars halfway through rebuilding.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// The typed table. It is null when the set holds no table named OrderDetail, for example
        /// after Tables.Remove("OrderDetail").
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderDetailDataTable OrderDetail {
            get {
                return this.tableOrderDetail;
            }
        }
        
        /// <summary>
        /// Backed by this class's own field. The base reads the mode through this override when the
        /// set is serialized, so setting ExcludeSchema leaves the schema out of what is written.
        /// </summary>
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
        
        /// <summary>
        /// Re-declared only to hide the collection from designer serialization. The tables are
        /// built by InitClass, so they are not written out as separate content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Hidden for the same reason as Tables. InitClass defines no relations, so this collection
        /// is empty unless code adds to it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Builds the typed schema on an instance whose base DataSet part already exists. The base
        /// DataSet calls it during deserialization when the schema is not carried with the data.
        /// BeginInit and EndInit bracket the building, as in the public constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone makes a new instance of this class and copies the schema into it, so the
        /// copy's typed field is re-bound to the table the copy really holds.
        /// DataObjectReBuilder.CopyAsNewState relies on this to get a DispOrderDetailDs back when
        /// it copies archived rows as new rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            DispOrderDetailDs cln = ((DispOrderDetailDs)(base.Clone()));
            cln.InitVars();
            // The mode lives in this class's own field, which base.Clone does not carry over, so
            // it is copied by hand.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returns false so that the designer does not persist the Tables collection; InitClass
        /// recreates it on every construction.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returns false for the same reason as ShouldSerializeTables: relations come from the
        /// class itself and are not persisted separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Used when the set is read through IXmlSerializable. It follows the same steps as the
        /// deserializing constructor, but starts with Reset so that the tables built at
        /// construction are replaced by the ones read from the reader.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // ReadXml takes both the inline schema and the rows into the scratch set. Unlike
                // the constructor's path, the merge below therefore brings rows as well as columns
                // into the typed table.
                ds.ReadXml(reader);
                if ((ds.Tables["OrderDetail"] != null)) {
                    base.Tables.Add(new OrderDetailDataTable(ds.Tables["OrderDetail"]));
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
                // Without an included schema, the XML is read straight into the existing typed
                // table. InitVars then re-binds the fields in case reading added or replaced
                // columns.
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Writes the set's schema to a memory stream and parses it back as an XmlSchema object.
        /// The stream is rewound because the writer leaves it at its end, where the read would find
        /// no content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Re-binds the set's field and also the table's column fields. It is called after each
        /// step that may have replaced the table or its columns: merge, clone and XML reads.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// initTable false serves the binary-deserialization path, where the table has already
        /// bound its own columns. After a merge, InitVars() passes true, and the table fills all 25
        /// of its column fields by name.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableOrderDetail = ((OrderDetailDataTable)(base.Tables["OrderDetail"]));
            if ((initTable == true)) {
                if ((this.tableOrderDetail != null)) {
                    this.tableOrderDetail.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Defines the set's schema: its name, the prefix and namespace it is written with as XML,
        /// and the one typed table. EnforceConstraints true means the MoDId key is checked as soon
        /// as each row is added, not later.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName and Namespace become the root element name and namespace when the set is
            // written as XML. Renaming either changes the XML that ReadXmlSerializable later
            // expects.
            this.DataSetName = "DispOrderDetailDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DispOrderDetailDs.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableOrderDetail = new OrderDetailDataTable();
            base.Tables.Add(this.tableOrderDetail);
        }
        
        /// <summary>
        /// Returns false so that the designer does not persist the OrderDetail property; the table
        /// is created by InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrderDetail() {
            return false;
        }
        
        /// <summary>
        /// Only removals matter here. After a table or relation is removed, the typed field might
        /// point to a table that is no longer in the set, so InitVars re-reads it by name and gets
        /// null when OrderDetail was the table removed. A table added later is not bound, because
        /// Add actions are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Named in the class's XmlSchemaProvider attribute. It adds the set's full schema to the
        /// schema set and describes the set's XML type as a sequence holding an element of any name
        /// in the set's namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DispOrderDetailDs ds = new DispOrderDetailDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class OrderDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Each column field is set by InitClass when the table is built fresh, or by InitVars
            /// when the columns arrive another way (merge, clone or deserialization). The typed row
            /// accessors read these fields, so if a field is null, the accessors for that column
            /// fail.
            /// </summary>
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnMoCode;
            
            private global::System.Data.DataColumn columnCreateDate;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnQty;
            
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
            
            private global::System.Data.DataColumn columnMoClass;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnDueDate;
            
            private global::System.Data.DataColumn columnLUSD;
            
            private global::System.Data.DataColumn columnLUCD;
            
            private global::System.Data.DataColumn columnFUSD;
            
            private global::System.Data.DataColumn columnFUCD;
            
            private global::System.Data.DataColumn columnStatus;
            
            /// <summary>
            /// Builds a table with all 25 columns and the MoDId key. The set and InitVars look the
            /// table up by this name, so it must stay OrderDetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailDataTable() {
                this.TableName = "OrderDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Used only when a table's schema is rebuilt from XML. It copies the name, prefix and
            /// reserved capacity, and copies the case sensitivity, locale and namespace only where
            /// they differ from the table's set. A table that matches its set therefore keeps
            /// following the set's settings. It makes no columns; Merge adds them and InitVars
            /// binds them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderDetailDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their names as text. If the table's culture has the same
                // name as its set's culture, the locale is not set here.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base restores the columns, constraints and rows from the serialization info.
            /// InitVars then binds the column fields, since on this path InitClass never runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OrderDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column objects, for code that selects, sorts or binds by column. Each returns
            /// the field that InitClass or InitVars set, or null if the table has no column of that
            /// name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            /// <summary>
            /// The key column: it cannot be null, must be unique, and is the table's primary key.
            /// FindByMoDId searches on it alone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
                }
            }
            
            /// <summary>
            /// A DateTime column, read and written through the typed CreateDate property of the
            /// row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            /// <summary>
            /// The one decimal column; its typed property is Qty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
                }
            }
            
            /// <summary>
            /// Free1 to Free10 are ten string columns that share the same type and handling; each
            /// of these accessors returns its own column.
            /// </summary>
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
            
            /// <summary>
            /// A string column; its typed property is MoClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoClassColumn {
                get {
                    return this.columnMoClass;
                }
            }
            
            /// <summary>
            /// StartDate and DueDate are DateTime columns. The table sets no rule between them.
            /// </summary>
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
            
            /// <summary>
            /// LUSD, LUCD, FUSD and FUCD are four more DateTime columns, handled the same way as
            /// CreateDate.
            /// </summary>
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
            public global::System.Data.DataColumn FUSDColumn {
                get {
                    return this.columnFUSD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FUCDColumn {
                get {
                    return this.columnFUCD;
                }
            }
            
            /// <summary>
            /// The last column in order: Status is a string column at ordinal 24.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            /// <summary>
            /// Counts the rows in Rows. For a set filled with three order lines, this gives 3.
            /// Browsable false keeps it out of property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Returns the row at a position in Rows as the typed row. An index outside 0 to Count
            /// - 1 throws, just as Rows[index] does. The cast always succeeds because
            /// NewRowFromBuilder creates every row of this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailRow this[int index] {
                get {
                    return ((OrderDetailRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The four typed row events are raised by the On… overrides further down, after the
            /// base events, and they carry the row already cast to the typed row.
            /// </summary>
            public event OrderDetailRowChangeEventHandler OrderDetailRowChanging;
            
            public event OrderDetailRowChangeEventHandler OrderDetailRowChanged;
            
            public event OrderDetailRowChangeEventHandler OrderDetailRowDeleting;
            
            public event OrderDetailRowChangeEventHandler OrderDetailRowDeleted;
            
            /// <summary>
            /// Adds a row made by NewOrderDetailRow. Because constraints are enforced, a row whose
            /// MoDId is null or already present throws and is not added. For example, adding a
            /// second row with MoDId 7 fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderDetailRow(OrderDetailRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Looks the row up by primary key. Rows.Find works only because InitClass marked the
            /// MoDId constraint as the primary key. It returns null when no row has that id; for
            /// example, FindByMoDId(42) on a table without 42 gives null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailRow FindByMoDId(int MoDId) {
                return ((OrderDetailRow)(this.Rows.Find(new object[] {
                            MoDId})));
            }
            
            /// <summary>
            /// Lets foreach run over the table itself, yielding the rows in Rows order. The items
            /// are OrderDetailRow objects, typed as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base clone builds the copy through CreateInstance and copies the columns into
            /// it. InitVars then points the copy's fields at the copy's own columns rather than
            /// leaving them null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OrderDetailDataTable cln = ((OrderDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base Clone and Copy produce this typed class instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderDetailDataTable();
            }
            
            /// <summary>
            /// Binds each column field by name. A name that the table lacks leaves its field null,
            /// and the typed accessors for that column then fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoId = base.Columns["MoId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnMoCode = base.Columns["MoCode"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnQty = base.Columns["Qty"];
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
                this.columnMoClass = base.Columns["MoClass"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnLUSD = base.Columns["LUSD"];
                this.columnLUCD = base.Columns["LUCD"];
                this.columnFUSD = base.Columns["FUSD"];
                this.columnFUCD = base.Columns["FUCD"];
                this.columnStatus = base.Columns["Status"];
            }
            
            /// <summary>
            /// Builds the 25 columns in this order, each written as an element in XML, and then the
            /// key. Column positions follow this order: MoId is 0, MoDId is 1, Status is 24.
            /// ItemArray, by which DataObjectReBuilder copies rows, lists values in the same order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The null argument is the column's expression, meaning a stored value rather than
                // a computed one.
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnMoCode = new global::System.Data.DataColumn("MoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoCode);
                this.columnCreateDate = new global::System.Data.DataColumn("CreateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateDate);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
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
                this.columnMoClass = new global::System.Data.DataColumn("MoClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoClass);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnLUSD = new global::System.Data.DataColumn("LUSD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLUSD);
                this.columnLUCD = new global::System.Data.DataColumn("LUCD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLUCD);
                this.columnFUSD = new global::System.Data.DataColumn("FUSD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUSD);
                this.columnFUCD = new global::System.Data.DataColumn("FUCD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUCD);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                // The true argument marks the constraint as the primary key. That sets the table's
                // PrimaryKey to MoDId, which FindByMoDId needs, and also makes the column unique
                // and non-null; the next two lines state those two rules again.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoDId}, true));
                this.columnMoDId.AllowDBNull = false;
                this.columnMoDId.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with every column holding DBNull, MoDId included. MoDId must
            /// be given a value before AddOrderDetailRow, since that column refuses nulls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailRow NewOrderDetailRow() {
                return ((OrderDetailRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base calls this for every row the table creates, whether through NewRow, an
            /// adapter Fill, a merge or deserialization. This is why every row is an
            /// OrderDetailRow, and why the casts in the indexer and the events hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderDetailRow(builder);
            }
            
            /// <summary>
            /// Reports the row type to the base, which uses it when it builds arrays of rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderDetailRow);
            }
            
            /// <summary>
            /// The base raises RowChanged first; then the typed event gets the same row and action.
            /// Nothing is raised when no handler is attached. A row added through AddOrderDetailRow
            /// arrives with the Add action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrderDetailRowChanged != null)) {
                    this.OrderDetailRowChanged(this, new OrderDetailRowChangeEvent(((OrderDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the change is committed to the row. A handler that throws stops the
            /// change, as it would for the base event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrderDetailRowChanging != null)) {
                    this.OrderDetailRowChanging(this, new OrderDetailRowChangeEvent(((OrderDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// After Delete, the row's current values can no longer be read, so a handler here that
            /// reads typed properties throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrderDetailRowDeleted != null)) {
                    this.OrderDetailRowDeleted(this, new OrderDetailRowChangeEvent(((OrderDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised while the row's values can still be read, so this is the place to read the
            /// row before it is deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrderDetailRowDeleting != null)) {
                    this.OrderDetailRowDeleting(this, new OrderDetailRowChangeEvent(((OrderDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Takes the row out of the table entirely instead of marking it Deleted. An adapter
            /// update sees no delete for it, and CopyAsNewState, which skips only Deleted rows,
            /// does not find it at all.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderDetailRow(OrderDetailRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Named in the table's XmlSchemaProvider attribute. It adds the whole set's schema to
            /// the schema set and describes the table's XML type as any number of XML Schema
            /// elements followed by one diffgram element, with fixed attributes giving the set's
            /// namespace and the table type name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DispOrderDetailDs ds = new DispOrderDetailDs();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MinOccurs 0 and MaxOccurs decimal.MaxValue make the schema part optional and
                // unbounded. The diffgram part, with MinOccurs 1, must appear. Lax processing
                // validates each part only where a matching schema is known.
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
                attribute2.FixedValue = "OrderDetailDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        public partial class OrderDetailRow : global::System.Data.DataRow {
            /// <summary>
            /// Reads through the column field bound in the row's constructor. A DBNull value fails
            /// the int cast, and that failure is rethrown as StrongTypingException naming the
            /// column. Call IsMoIdNull first where the value may be missing, for instance on a row
            /// made by NewOrderDetailRow and never given a MoId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MoId\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.MoIdColumn] = value;
                }
            }
            
            /// <summary>
            /// True when the column holds DBNull; this is the check to make before reading MoId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoIdNull() {
                return this.IsNull(this.tableOrderDetail.MoIdColumn);
            }
            
            /// <summary>
            /// Writes DBNull. The MoId column allows nulls, unlike MoDId, which has no such method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoIdNull() {
                this[this.tableOrderDetail.MoIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Has no catch, because the column refuses nulls once the row is in the table. On a
            /// new row whose MoDId was never set, the cast fails with an InvalidCastException
            /// instead of a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tableOrderDetail.MoDIdColumn]));
                }
                set {
                    this[this.tableOrderDetail.MoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull value fails the string cast too, so a missing code throws here; an empty
            /// string is a value and is returned as it is.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.MoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MoCode\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.MoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoCodeNull() {
                return this.IsNull(this.tableOrderDetail.MoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoCodeNull() {
                this[this.tableOrderDetail.MoCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A DBNull date throws through the DateTime cast. IsCreateDateNull tells a missing
            /// date apart from any real one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetail.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreateDate\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tableOrderDetail.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tableOrderDetail.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Int column, with the same DBNull handling as MoId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetail.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SortSeq\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableOrderDetail.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableOrderDetail.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Only DBNull counts as missing here; a Qty of 0 is a value and is returned as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderDetail.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Qty\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableOrderDetail.QtyColumn);
            }
            
            /// <summary>
            /// Writes DBNull, after which the Qty getter throws until a value is set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableOrderDetail.QtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// String column, with the same handling as MoCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InvCode\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.InvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableOrderDetail.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableOrderDetail.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Free1 to Free10 follow this pattern exactly, each through its own column field: the
            /// string cast, StrongTypingException on DBNull, and an Is…Null and Set…Null pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free1\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                // The setter stores the string as given; a null string is stored as a null value
                // and then reads back as missing.
                set {
                    this[this.tableOrderDetail.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tableOrderDetail.Free1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tableOrderDetail.Free1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free2\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tableOrderDetail.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tableOrderDetail.Free2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free3\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tableOrderDetail.Free3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tableOrderDetail.Free3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free4\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tableOrderDetail.Free4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tableOrderDetail.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free5\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tableOrderDetail.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tableOrderDetail.Free5Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Like Free1, but for the sixth string column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free6\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tableOrderDetail.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tableOrderDetail.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free7\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tableOrderDetail.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tableOrderDetail.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free8\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tableOrderDetail.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tableOrderDetail.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free9\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tableOrderDetail.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tableOrderDetail.Free9Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The last of the ten string columns of this kind, handled like Free1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Free10\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.Free10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tableOrderDetail.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tableOrderDetail.Free10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// String column, with the same DBNull handling as MoCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoClass {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.MoClassColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MoClass\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.MoClassColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoClassNull() {
                return this.IsNull(this.tableOrderDetail.MoClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoClassNull() {
                this[this.tableOrderDetail.MoClassColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DateTime column; StartDate and DueDate are read and null-checked independently of
            /// each other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetail.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartDate\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.StartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tableOrderDetail.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tableOrderDetail.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A missing DueDate throws on read, so IsDueDateNull is the check to use before
            /// comparing dates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetail.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DueDate\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.DueDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tableOrderDetail.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tableOrderDetail.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// LUSD, LUCD, FUSD and FUCD repeat the CreateDate pattern, each through its own
            /// DateTime column field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime LUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetail.LUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LUSD\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.LUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUSDNull() {
                return this.IsNull(this.tableOrderDetail.LUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUSDNull() {
                this[this.tableOrderDetail.LUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime LUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetail.LUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LUCD\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.LUCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUCDNull() {
                return this.IsNull(this.tableOrderDetail.LUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUCDNull() {
                this[this.tableOrderDetail.LUCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime FUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetail.FUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FUSD\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.FUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFUSDNull() {
                return this.IsNull(this.tableOrderDetail.FUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFUSDNull() {
                this[this.tableOrderDetail.FUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime FUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderDetail.FUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FUCD\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.FUCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFUCDNull() {
                return this.IsNull(this.tableOrderDetail.FUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFUCDNull() {
                this[this.tableOrderDetail.FUCDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// String column at the last position in the row, with the same DBNull handling as
            /// MoCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Status\' in table \'OrderDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableOrderDetail.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableOrderDetail.StatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Set once in the constructor; every typed accessor goes through this field to reach
            /// its column field.
            /// </summary>
            private OrderDetailDataTable tableOrderDetail;
            
            /// <summary>
            /// Internal, so rows are made only by the table through NewRowFromBuilder; that is why
            /// the cast of this.Table always succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderDetail = ((OrderDetailDataTable)(this.Table));
            }
        }
        
        /// <summary>
        /// The handler type shared by the four typed row events of the table.
        /// </summary>
        public delegate void OrderDetailRowChangeEventHandler(object sender, OrderDetailRowChangeEvent e);
        
        /// <summary>
        /// The event data: the row already cast to the typed row, and the action the base reported,
        /// such as Add, Change or Delete.
        /// </summary>
        public class OrderDetailRowChangeEvent : global::System.EventArgs {
            
            private OrderDetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailRowChangeEvent(OrderDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailRow Row {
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
