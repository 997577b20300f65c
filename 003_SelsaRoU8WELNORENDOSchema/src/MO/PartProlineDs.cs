/*
 * Holds a strongly typed in-memory DataSet with a header table (PartProline) and a detail table
 * (PartProlineDetail), along with typed rows, change-event argument classes and handler delegates.
 * PartProlineDs builds both tables in InitClass and links header PartProLineId to detail
 * PartProLineId with a cascading foreign key and a relation of the same name. It caches the two
 * tables and the relation in fields that InitVars re-reads by name, for example after cloning,
 * after XML reading or after a table or relation is removed. Each table caches its DataColumn
 * objects the same way. Each typed row reads and writes through those cached columns and turns a
 * failed cast of DBNull into a StrongTypingException. The deserialization and XML-reading paths
 * first put typed tables in place and merge the incoming schema into them, and only then bind the
 * cached fields, so the typed accessors are reliable only after InitVars has run.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("PartProlineDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class PartProlineDs : DataSet {
        
        /// <summary>
        /// Cached typed reference to the header table. InitClass sets it, and InitVars refreshes it
        /// with a lookup by name, so it is null whenever Tables holds no table named PartProline.
        /// </summary>
        private PartProlineDataTable tablePartProline;
        
        /// <summary>
        /// Cached typed reference to the detail table, kept the same way as the header field: it is
        /// set by InitClass, re-read by name in InitVars, and null when no table named
        /// PartProlineDetail is present.
        /// </summary>
        private PartProlineDetailDataTable tablePartProlineDetail;
        
        /// <summary>
        /// Cached relation from the header key column to the detail key column, looked up by name
        /// in InitVars. The row accessors GetPartProlineDetailRows and PartProlineRow do their own
        /// lookup by the same name rather than reading this field.
        /// </summary>
        private DataRelation relationPartProlinePartProlineDetail;
        
        /// <summary>
        /// Backing field for the SchemaSerializationMode property. It starts as IncludeSchema and
        /// InitClass sets the same value again. Clone copies it to the copy explicitly, because the
        /// copy starts with its own field at its initial value.
        /// </summary>
        private SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>Initializes a new instance of the <see cref="PartProlineDs"/> class.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PartProlineDs() {
            // InitClass runs inside the BeginInit/EndInit pair that DataSet uses for
            // initialization, so the two tables, the foreign key and the relation are all built as
            // one setup step.
            this.BeginInit();
            this.InitClass();
            // The handler is attached only after InitClass. From then on, removing a table or
            // relation from either collection makes SchemaChanged rebind the cached fields, so the
            // typed properties read null rather than an object that is no longer in this DataSet.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>Initializes a new instance of the <see cref="PartProlineDs"/> class.</summary>
        /// <param name="info">Contains the information necessary to serialize or deserialize an object.</param>
        /// <param name="context">Describes the source and destination of a given serialized stream, and provides an additional caller-defined context.</param>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected PartProlineDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // For binary-serialized input this constructor reads nothing itself. It only binds the
            // cached table and relation fields to what the Tables collection already holds, and
            // passes false so that each table's column fields are left to that table's own
            // serialization constructor, which calls its InitVars.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema arrives as an XSD string stored under the key XmlSchema, and both
            // branches below parse it from that string through a StringReader.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // In the IncludeSchema branch the schema is parsed into a plain DataSet, and typed
            // tables of the same names are added to this instance. The dataset-level settings are
            // then copied over, and Merge fills the typed tables with the parsed columns,
            // constraints and relation.
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // A typed table is added only if a table of that name exists in the parsed schema.
                // If it is absent, nothing is added here and InitVars later leaves the matching
                // cached field null.
                if ((ds.Tables["PartProline"] != null)) {
                    // The copy constructor takes over only table-level settings such as name,
                    // prefix and capacity, not columns. The columns arrive through the Merge
                    // below, which matches tables by name, so this typed instance receives them
                    // instead of a plain DataTable being created.
                    base.Tables.Add(new PartProlineDataTable(ds.Tables["PartProline"]));
                }
                if ((ds.Tables["PartProlineDetail"] != null)) {
                    base.Tables.Add(new PartProlineDetailDataTable(ds.Tables["PartProlineDetail"]));
                }
                // This instance was built through the base constructor without InitClass, so its
                // name, prefix, namespace, locale, case sensitivity and constraint enforcement
                // come only from these copies of the parsed schema's values.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add adds to the typed
                // tables every column, constraint and relation they lack. InitVars is then called
                // with true, so both the dataset fields and each table's column fields are bound
                // to the merged schema.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // In the ExcludeSchema branch the schema text is read directly into this instance,
                // without first adding the typed tables.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is loaded from the serialization info only after a schema is in place, so
            // the values go into existing columns.
            this.GetSerializationData(info, context);
            // The schema handler is attached last, once the tables and the relation are already in
            // their collections.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>Gets the <see cref="PartProlineDataTable"/> table.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PartProlineDataTable PartProline {
            // Returns the cached field rather than looking the table up, so the result is null if
            // no PartProline table was present when InitVars last ran.
            get {
                return this.tablePartProline;
            }
        }
        
        /// <summary>Gets the <see cref="PartProlineDetailDataTable"/> table.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PartProlineDetailDataTable PartProlineDetail {
            // Returns the cached detail table field, which is null if no PartProlineDetail table
            // was present at the last InitVars call.
            get {
                return this.tablePartProlineDetail;
            }
        }

        /// <summary>Gets or sets the schema serialization mode for the <see cref="PartProlineDs"/> instance.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            // Only reads and writes the backing field. The value governs whether later
            // serialization of this instance writes its schema along with the data.
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// Hides the base Tables property only to mark it hidden from designer serialization; the
        /// getter returns the same base collection.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Hides the base Relations property for the same reason as Tables, and returns the base
        /// collection unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }

        /// <summary>Initializes the schema of a derived <see cref="PartProlineDs"/> instance.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            // Rebuilds the complete schema through InitClass, the same steps as the public
            // constructor, but it does not attach the SchemaChanged handler.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>Creates and returns a new <see cref="DataSet"/> with the same schema as the current <see cref="PartProlineDs"/> instance.</summary>
        /// <returns>The new <see cref="DataSet"/> with the same schema as the current <see cref="PartProlineDs"/> instance.</returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            // base.Clone produces a copy of this type holding the schema but no rows. InitVars
            // then binds the copy's cached table, column and relation fields, so its typed
            // accessors refer to the copy's own objects.
            PartProlineDs cln = ((PartProlineDs)(base.Clone()));
            cln.InitVars();
            // The serialization mode lives in a field of this class, so it is copied explicitly.
            // Without this step, a copy of an ExcludeSchema instance would report IncludeSchema.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        /// <summary>Checks if tables in the current <see cref="PartProlineDs"/> instance should be serialized.</summary>
        /// <returns><c>True</c> if the tables should be serialized; <c>False</c> otherwise.</returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            // Returning false keeps the designer from writing out the Tables collection; the
            // tables are created by InitClass when an instance is constructed.
            return false;
        }

        /// <summary>Checks if the relations in the current <see cref="PartProlineDs"/> instance should be serialized.</summary>
        /// <returns><c>True</c> if the relations should be serialized; <c>False</c> otherwise.</returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            // Returning false keeps the designer from writing out the Relations collection;
            // InitClass recreates the relation along with the foreign key.
            return false;
        }

        /// <summary>Reads XML schema and data into the <see cref="PartProlineDs"/> instance.</summary>
        /// <param name="reader">XmlReader that will be used to read the schema and data.</param>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            // DetermineSchemaSerializationMode inspects the incoming XML to choose the branch. The
            // IncludeSchema branch mirrors the deserialization constructor, except that data and
            // schema come through ReadXml together.
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset empties this instance first, so adding typed tables named PartProline and
                // PartProlineDetail below does not collide with the tables InitClass already
                // created.
                this.Reset();
                DataSet ds = new DataSet();
                // ReadXml on a plain DataSet reads both the inline schema and the rows, so the
                // Merge below brings in data as well as schema.
                ds.ReadXml(reader);
                if ((ds.Tables["PartProline"] != null)) {
                    // The typed header table is added only when the XML defines a PartProline
                    // table, and it takes over just its table-level settings at this point.
                    base.Tables.Add(new PartProlineDataTable(ds.Tables["PartProline"]));
                }
                if ((ds.Tables["PartProlineDetail"] != null)) {
                    // The typed detail table is added under the same condition, and its columns
                    // also arrive only through the Merge.
                    base.Tables.Add(new PartProlineDetailDataTable(ds.Tables["PartProlineDetail"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge adds the missing columns, constraints and relation to the typed tables and
                // copies the rows read from the XML. InitVars then binds all cached fields to the
                // result.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // In the ExcludeSchema branch, the XML is read into the schema that InitClass
                // built. InitVars then rebinds the cached fields to whatever tables and columns
                // remain after the read.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>Gets the <see cref="global::System.Xml.Schema.XmlSchema"/> object that describes the XML representation of the object that is produced by the <see cref="global::System.Xml.Serialization.IXmlSerializable.WriteXml"/> method and consumed by the <see cref="global::System.Xml.Serialization.IXmlSerializable.ReadXml"/> method.</summary>
        /// <returns>The <see cref="global::System.Xml.Schema.XmlSchema"/> object that describes the XML representation of the object.</returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            // The schema is written to a memory stream and parsed back into an XmlSchema object.
            // The writer gets a null encoding, which XmlTextWriter treats as UTF-8.
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream must be rewound to position 0 after writing; otherwise the reader would
            // start at the end of the stream and find no document.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true), which rebinds both the dataset's cached fields and every
        /// present table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The lookup by name yields null when the table is missing, and the null is kept. A
            // table named PartProline that is not a PartProlineDataTable makes this cast throw
            // InvalidCastException.
            this.tablePartProline = ((PartProlineDataTable)(base.Tables["PartProline"]));
            // With initTable false, the header table's column fields are left as they are. The
            // binary deserialization path relies on this because the table has already bound its
            // own columns.
            if ((initTable == true)) {
                if ((this.tablePartProline != null)) {
                    this.tablePartProline.InitVars();
                }
            }
            // The detail table is handled like the header table: it is looked up by name, cast,
            // and has its columns rebound only when initTable is true and the table exists.
            this.tablePartProlineDetail = ((PartProlineDetailDataTable)(base.Tables["PartProlineDetail"]));
            if ((initTable == true)) {
                if ((this.tablePartProlineDetail != null)) {
                    this.tablePartProlineDetail.InitVars();
                }
            }
            // The relation is found by name and the field is null if none exists. Renaming the
            // relation in InitClass therefore also requires changing this name and the names used
            // by the two row accessors.
            this.relationPartProlinePartProlineDetail = this.Relations["PartProlinePartProlineDetail"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // Sets the dataset name, an empty prefix and a fixed namespace string. These values
            // appear in the schema that GetSchemaSerializable writes, and the typed schema methods
            // copy the namespace.
            this.DataSetName = "PartProlineDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PartProlineDs.xsd";
            // A fixed en-US Locale makes string comparison and sorting inside these tables follow
            // that culture rather than the culture of the running thread.
            this.Locale = new System.Globalization.CultureInfo("en-US");
            // With EnforceConstraints true, the primary keys and the foreign key are checked on
            // every change. For example, adding a detail row whose PartProLineId matches no header
            // row throws.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // Both tables must be in this DataSet before the foreign key below is created and
            // added, because the constraint spans a column in each table.
            this.tablePartProline = new PartProlineDataTable();
            base.Tables.Add(this.tablePartProline);
            this.tablePartProlineDetail = new PartProlineDetailDataTable();
            base.Tables.Add(this.tablePartProlineDetail);
            System.Data.ForeignKeyConstraint fkc;
            // The foreign key has the header PartProLineId as parent column and the detail
            // PartProLineId as child column. It is added to the child table's Constraints
            // collection, and its name matches the relation created afterwards.
            fkc = new System.Data.ForeignKeyConstraint("PartProlinePartProlineDetail", new System.Data.DataColumn[] {
                            this.tablePartProline.PartProLineIdColumn}, new System.Data.DataColumn[] {
                            this.tablePartProlineDetail.PartProLineIdColumn});
            this.tablePartProlineDetail.Constraints.Add(fkc);
            // With AcceptRejectRule.None, AcceptChanges or RejectChanges on a header row is not
            // carried over to its detail rows.
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            // With Cascade rules, deleting a header row whose PartProLineId is 5 also deletes the
            // detail rows with PartProLineId 5. Changing that header key from 5 to 7 rewrites
            // those detail keys to 7.
            fkc.DeleteRule = System.Data.Rule.Cascade;
            fkc.UpdateRule = System.Data.Rule.Cascade;
            // The relation is created with createConstraints false because the foreign key above
            // already exists. It is what GetChildRows and GetParentRow navigate when the row
            // accessors look it up by name.
            this.relationPartProlinePartProlineDetail = new System.Data.DataRelation("PartProlinePartProlineDetail", new System.Data.DataColumn[] {
                        this.tablePartProline.PartProLineIdColumn}, new System.Data.DataColumn[] {
                        this.tablePartProlineDetail.PartProLineIdColumn}, false);
            this.Relations.Add(this.relationPartProlinePartProlineDetail);
        }
        
        /// <summary>
        /// Returning false keeps the designer from serializing the PartProline property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePartProline() {
            return false;
        }
        
        /// <summary>
        /// Returning false keeps the designer from serializing the PartProlineDetail property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePartProlineDetail() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Only Remove actions trigger a rebind; additions and refreshes are ignored. For
            // example, after Relations.Remove of the relation, InitVars runs and the cached
            // relation field becomes null.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>Gets the typed <see cref="global::System.Xml.Schema.XmlSchemaComplexType"/>.</summary>
        /// <param name="xs">The related <see cref="global::System.Xml.Schema.XmlSchemaSet"/>.</param>
        /// <returns>The <see cref="global::System.Xml.Schema.XmlSchemaComplexType"/>.</returns>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A full instance is built only to produce its schema, which is added to the caller's
            // schema set. The returned type is a sequence holding one any element in this
            // dataset's namespace. XmlSchemaProviderAttribute names this method, so the XML
            // serializer calls it for this type.
            PartProlineDs ds = new PartProlineDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>Represents the strongly named DataTable class.</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class PartProlineDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column field caches the DataColumn of the same name. InitClass creates the
            /// columns, and InitVars re-reads them by name, leaving null for any column missing
            /// from Columns.
            /// </summary>
            private DataColumn columnPartProLineId;
            
            private DataColumn columnPartId;
            
            private DataColumn columnAuxUnitCode;
            
            private DataColumn columnCreateDate;
            
            private DataColumn columnCreateUser;
            
            private DataColumn columnModifyDate;
            
            private DataColumn columnModifyUser;
            
            private DataColumn columnUpdCount;
            
            /// <summary>
            /// The Ufts column is marked read-only in InitClass, so its value can be set only on a
            /// row that has not yet been added to the table.
            /// </summary>
            private DataColumn columnUfts;
            
            private DataColumn columnCreateTime;
            
            private DataColumn columnModifyTime;

            /// <summary>
            /// The VTid column has a default of 0 set in InitClass, so rows from NewRow start with
            /// 0 here rather than DBNull.
            /// </summary>
            private DataColumn columnVTid;
            
            /// <summary>Initializes a new instance of the <see cref="PartProlineDataTable"/> class.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDataTable() {
                // The table name is set first because both dataset lookups and Merge find this
                // table by the name PartProline. InitClass then adds the columns and the primary
                // key.
                this.TableName = "PartProline";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>Initializes a new instance of the <see cref="PartProlineDataTable"/> class.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PartProlineDataTable(DataTable table) {
                // The copy constructor adds no columns; the DeserializeDataSet and ReadXml paths
                // supply them later through Merge. The table name is copied so that Merge matches
                // this table by name.
                this.TableName = table.TableName;
                // CaseSensitive is copied only when the source table overrides its DataSet's
                // value. Otherwise it is left alone so that it follows the DataSet this table
                // joins. Because table.DataSet is dereferenced here, a source table outside any
                // DataSet makes this line throw NullReferenceException.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names. For example, an en-US table inside
                // an en-US DataSet is not copied, while a table that differs from its DataSet
                // keeps its own locale.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied, with no comparison against the
                // DataSet's values.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>Initializes a new instance of the <see cref="PartProlineDataTable"/> class.</summary>
            /// <param name="info">Contains the information necessary to serialize or deserialize an object.</param>
            /// <param name="context">Describes the source and destination of a given serialized stream, and provides an additional caller-defined context.</param>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PartProlineDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // The base constructor restores the columns from the serialized data, and InitVars
                // binds the cached column fields to them by name.
                this.InitVars();
            }

            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.PartProLineId"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PartProLineIdColumn {
                // Like every column accessor here, this returns the cached field, which InitVars
                // sets to null if the column was missing when it last ran.
                get {
                    return this.columnPartProLineId;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.PartId"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PartIdColumn {
                get {
                    return this.columnPartId;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.AuxUnitCode"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AuxUnitCodeColumn {
                get {
                    return this.columnAuxUnitCode;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.CreateDate"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.CreateUser"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CreateUserColumn {
                get {
                    return this.columnCreateUser;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.ModifyDate"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ModifyDateColumn {
                get {
                    return this.columnModifyDate;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.ModifyUser"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ModifyUserColumn {
                get {
                    return this.columnModifyUser;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.UpdCount"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn UpdCountColumn {
                get {
                    return this.columnUpdCount;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.Ufts"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.CreateTime"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CreateTimeColumn {
                get {
                    return this.columnCreateTime;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.ModifyTime"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ModifyTimeColumn {
                get {
                    return this.columnModifyTime;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineRow.VTid"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Rows.Count includes rows that are marked Deleted but not yet removed by
                    // AcceptChanges. For example, three rows with one of them deleted still count
                    // as 3.
                    return this.Rows.Count;
                }
            }
            
            /// <summary>Gets a <see cref="PartProlineRow"/> instance with the specified index.</summary>
            /// <param name="index">Index of the <see cref="PartProlineRow"/>.</param>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineRow this[int index] {
                get {
                    // Indexes into Rows and casts the result. An index outside 0 to Count minus 1
                    // throws from the Rows indexer.
                    return ((PartProlineRow)(this.Rows[index]));
                }
            }

            /// <summary>Occurs before a PartProline row is changed.</summary>
            public event PartProlineRowChangeEventHandler PartProlineRowChanging;
            
            /// <summary>Occurs after a PartProline row is changed.</summary>
            public event PartProlineRowChangeEventHandler PartProlineRowChanged;
            
            /// <summary>Occurs before a PartProline row is deleted.</summary>
            public event PartProlineRowChangeEventHandler PartProlineRowDeleting;
            
            /// <summary>Occurs after a PartProline row is deleted.</summary>
            public event PartProlineRowChangeEventHandler PartProlineRowDeleted;

            /// <summary>Adds a <see cref="PartProlineRow"/> object in the <see cref="PartProlineDataTable"/>.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPartProlineRow(PartProlineRow row) {
                // Rows.Add enforces the primary key and raises the row events. A row that already
                // belongs to a table cannot be added again.
                this.Rows.Add(row);
            }
            
            /// <summary>Adds a new row to the <see cref="PartProlineDataTable"/> with the given values.</summary>
            /// <param name="PartId">PartId value of the new row.</param>
            /// <param name="AuxUnitCode">AuxUnitCode value of the new row.</param>
            /// <param name="CreateDate">CreateDate value of the new row.</param>
            /// <param name="CreateUser">CreateUser value of the new row.</param>
            /// <param name="ModifyDate">ModifyDate value of the new row.</param>
            /// <param name="ModifyUser">ModifyUser value of the new row.</param>
            /// <param name="UpdCount">UpdCount value of the new row.</param>
            /// <param name="Ufts">Ufts value of the new row.</param>
            /// <param name="CreateTime">CreateTime value of the new row.</param>
            /// <param name="ModifyTime">ModifyTime value of the new row.</param>
            /// <param name="VTid">VTid value of the new row.</param>
            /// <returns>Returns the created <see cref="PartProlineRow"/> object.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineRow AddPartProlineRow(int PartId, string AuxUnitCode, System.DateTime CreateDate, string CreateUser, System.DateTime ModifyDate, string ModifyUser, int UpdCount, byte[] Ufts, System.DateTime CreateTime, System.DateTime ModifyTime, int VTid) {
                // NewRow returns a PartProlineRow because NewRowFromBuilder is overridden. The row
                // is still detached but already holds the auto-increment key and the VTid default.
                PartProlineRow rowPartProlineRow = ((PartProlineRow)(this.NewRow()));
                // The array order must match the column order in InitClass. The null in the first
                // slot leaves in place the key NewRow assigned; with the default seed 0 and step
                // 1, the first row gets 0 and the second gets 1.
                object[] columnValuesArray = new object[] {
                        null,
                        PartId,
                        AuxUnitCode,
                        CreateDate,
                        CreateUser,
                        ModifyDate,
                        ModifyUser,
                        UpdCount,
                        Ufts,
                        CreateTime,
                        ModifyTime,
                        VTid};
                // ItemArray is set while the row is still detached, which is why the read-only
                // Ufts column can receive a value here.
                rowPartProlineRow.ItemArray = columnValuesArray;
                // The row is added only after all values are set, so the constraint checks and the
                // Changed events see the complete row.
                this.Rows.Add(rowPartProlineRow);
                return rowPartProlineRow;
            }
            
            /// <summary>Finds a row in the table using the specified parameters.</summary>
            /// <param name="PartProLineId">PartProLineId value of the row to find.</param>
            /// <returns>The found <see cref="PartProlineRow"/>.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineRow FindByPartProLineId(int PartProLineId) {
                // Rows.Find searches on the primary key that the UniqueConstraint in InitClass
                // declares. It returns null when no row has the given PartProLineId.
                return ((PartProlineRow)(this.Rows.Find(new object[] {
                            PartProLineId})));
            }
            
            /// <summary>Gets an <see cref="global::System.Collections.IEnumerator"/> that can iterate through the <see cref="PartProlineDataTable"/> instance.</summary>
            /// <returns>An <see cref="global::System.Collections.IEnumerator"/> that can iterate through the <see cref="PartProlineDataTable"/> instance.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // Enumerates Rows directly, so foreach over the table yields DataRow objects that
                // are PartProlineRow instances.
                return this.Rows.GetEnumerator();
            }

            /// <summary>Creates and returns a new <see cref="DataTable"/> object with the same schema as the current <see cref="PartProlineDataTable"/> instance.</summary>
            /// <returns>The new <see cref="DataTable"/> object with the same schema as the current <see cref="PartProlineDataTable"/> instance.</returns>
            /// <filterpriority>2</filterpriority>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // The clone holds the schema but no rows. InitVars binds its cached column fields
                // to the clone's own columns.
                PartProlineDataTable cln = ((PartProlineDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>Creates a new instance of the <see cref="PartProlineDataTable"/> class.</summary>
            /// <returns>The new <see cref="DataTable"/>.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                // The base DataTable calls this when it needs a new instance of the table, for
                // example while cloning, so that a typed table is created instead of a plain one.
                return new PartProlineDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Each lookup is by column name. Renaming a column in InitClass without changing
                // the name here would leave the matching field null.
                this.columnPartProLineId = base.Columns["PartProLineId"];
                this.columnPartId = base.Columns["PartId"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnModifyDate = base.Columns["ModifyDate"];
                this.columnModifyUser = base.Columns["ModifyUser"];
                this.columnUpdCount = base.Columns["UpdCount"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnCreateTime = base.Columns["CreateTime"];
                this.columnModifyTime = base.Columns["ModifyTime"];
                this.columnVTid = base.Columns["VTid"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // This creation order defines column positions, and AddPartProlineRow's value
                // array relies on them: PartProLineId at 0, PartId at 1, through VTid at 11.
                // MappingType.Element writes each value as a child element in XML.
                this.columnPartProLineId = new DataColumn("PartProLineId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartProLineId);
                this.columnPartId = new DataColumn("PartId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                this.columnAuxUnitCode = new DataColumn("AuxUnitCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnCreateDate = new DataColumn("CreateDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateDate);
                this.columnCreateUser = new DataColumn("CreateUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateUser);
                this.columnModifyDate = new DataColumn("ModifyDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyDate);
                this.columnModifyUser = new DataColumn("ModifyUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyUser);
                this.columnUpdCount = new DataColumn("UpdCount", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdCount);
                this.columnUfts = new DataColumn("Ufts", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnCreateTime = new DataColumn("CreateTime", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new DataColumn("ModifyTime", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                this.columnVTid = new DataColumn("VTid", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                // Passing isPrimaryKey true makes PartProLineId the table's primary key.
                // FindByPartProLineId uses it, and so does the header side of the dataset's
                // foreign key.
                this.Constraints.Add(new UniqueConstraint("PartProlineDsKey1", new DataColumn[] {
                                this.columnPartProLineId}, true));
                // No seed or step is set, so the DataColumn defaults of 0 and 1 apply. AllowDBNull
                // false and Unique true mean that every row in the table has a distinct key.
                this.columnPartProLineId.AutoIncrement = true;
                this.columnPartProLineId.AllowDBNull = false;
                this.columnPartProLineId.Unique = true;
                // Once a row is in the table, assigning Ufts through the row throws
                // ReadOnlyException. Only a detached row, as in AddPartProlineRow, can take a
                // value.
                this.columnUfts.ReadOnly = true;
                // The default is boxed as an int to match the column type, so new rows read VTid
                // as 0 without a cast failure.
                this.columnVTid.DefaultValue = ((object)(0));
            }

            /// <summary>Creates a new <see cref="PartProlineRow"/> object.</summary>
            /// <returns>Returns the created <see cref="PartProlineRow"/> object.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineRow NewPartProlineRow() {
                // The new row is detached until it is passed to AddPartProlineRow or Rows.Add, so
                // its changes raise no table events yet.
                return ((PartProlineRow)(this.NewRow()));
            }
            
            /// <summary>Creates a row from the specified builder.</summary>
            /// <param name="builder">Builder used to create the row.</param>
            /// <returns>The created row.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // The base calls this for every new row, so every row in the table is a
                // PartProlineRow. The casts in the indexer, Find and the event wrappers depend on
                // this.
                return new PartProlineRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Reporting the typed row class lets the base allocate arrays of PartProlineRow
                // when it returns several rows at once.
                return typeof(PartProlineRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                // The base runs first so that standard RowChanged handlers fire before the typed
                // event. The typed event is raised only when it has subscribers, and it wraps the
                // same row and action.
                base.OnRowChanged(e);
                if ((this.PartProlineRowChanged != null)) {
                    this.PartProlineRowChanged(this, new PartProlineRowChangeEvent(((PartProlineRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                // Handlers of the typed Changing event run before the change completes. An
                // exception thrown there propagates out of the call that changed the row.
                base.OnRowChanging(e);
                if ((this.PartProlineRowChanging != null)) {
                    this.PartProlineRowChanging(this, new PartProlineRowChangeEvent(((PartProlineRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                // After a deletion the typed Deleted event carries the row, which is then in
                // Deleted state, together with the action reported by the base.
                base.OnRowDeleted(e);
                if ((this.PartProlineRowDeleted != null)) {
                    this.PartProlineRowDeleted(this, new PartProlineRowChangeEvent(((PartProlineRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                // The typed Deleting event fires after the base handlers and before the row is
                // marked deleted.
                base.OnRowDeleting(e);
                if ((this.PartProlineRowDeleting != null)) {
                    this.PartProlineRowDeleting(this, new PartProlineRowChangeEvent(((PartProlineRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>Removes a <see cref="PartProlineRow"/> object from the <see cref="PartProlineDataTable"/>.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePartProlineRow(PartProlineRow row) {
                // Rows.Remove takes the row out of the collection rather than leaving it marked
                // Deleted. The Cascade delete rule of the foreign key still applies to the row's
                // detail rows.
                this.Rows.Remove(row);
            }

            /// <summary>Gets the typed <see cref="global::System.Xml.Schema.XmlSchemaComplexType"/>.</summary>
            /// <param name="xs">The related <see cref="global::System.Xml.Schema.XmlSchemaSet"/>.</param>
            /// <returns>The <see cref="global::System.Xml.Schema.XmlSchemaComplexType"/>.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                // The returned type is a sequence of any elements in the XML Schema namespace
                // (zero or more) and in the diffgram namespace (at least one), both processed
                // laxly. It carries fixed namespace and tableTypeName attributes. The dataset's
                // whole schema is also added to the caller's set.
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartProlineDs ds = new PartProlineDs();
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
                attribute2.FixedValue = "PartProlineDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>Represents the strongly named DataTable class.</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class PartProlineDetailDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// The column fields follow the same pattern as the header table: InitClass creates
            /// them and InitVars re-reads them by name.
            /// </summary>
            private DataColumn columnPartProLineDId;
            
            /// <summary>
            /// This is the child column of the dataset's foreign key. InitClass disallows DBNull in
            /// it, so every detail row has to point at a header row.
            /// </summary>
            private DataColumn columnPartProLineId;
            
            private DataColumn columnWcId;
            
            private DataColumn columnPriority;
            
            private DataColumn columnChangeRate;
            
            private DataColumn columnQty;
            
            private DataColumn columnAuxQty;
            
            private DataColumn columnSubRoutingId;

            private DataColumn columnUfts;
            
            /// <summary>Initializes a new instance of the <see cref="PartProlineDetailDataTable"/> class.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDetailDataTable() {
                // The table name set here is the one the dataset's InitVars, Merge and the
                // relation lookups use to find this table.
                this.TableName = "PartProlineDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>Initializes a new instance of the <see cref="PartProlineDetailDataTable"/> class.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PartProlineDetailDataTable(DataTable table) {
                // As in the header table, this copies only table-level settings and creates no
                // columns. CaseSensitive, Locale and Namespace are copied only where they differ
                // from the source table's DataSet.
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
                // Prefix and MinimumCapacity are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>Initializes a new instance of the <see cref="PartProlineDetailDataTable"/> class.</summary>
            /// <param name="info">Contains the information necessary to serialize or deserialize an object.</param>
            /// <param name="context">Describes the source and destination of a given serialized stream, and provides an additional caller-defined context.</param>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PartProlineDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // The base constructor restores the columns, and InitVars binds the cached fields
                // to them.
                this.InitVars();
            }

            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.PartProLineDId"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PartProLineDIdColumn {
                get {
                    return this.columnPartProLineDId;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.PartProLineId"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PartProLineIdColumn {
                get {
                    // The dataset's InitClass reads this accessor to build both the foreign key
                    // and the relation, so the column has to exist before the dataset builds them.
                    return this.columnPartProLineId;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.WcId"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.Priority"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PriorityColumn {
                get {
                    return this.columnPriority;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.ChangeRate"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ChangeRateColumn {
                get {
                    return this.columnChangeRate;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.Qty"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.AuxQty"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.SubRoutingId"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SubRoutingIdColumn {
                get {
                    return this.columnSubRoutingId;
                }
            }
            
            /// <summary>Gets the <see cref="DataColumn"/> object bound to the <see cref="PartProlineDetailRow.Ufts"/> field.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Like the header table's Count, this includes detail rows that are marked
                    // Deleted but not yet accepted.
                    return this.Rows.Count;
                }
            }
            
            /// <summary>Gets a <see cref="PartProlineDetailRow"/> instance with the specified index.</summary>
            /// <param name="index">Index of the <see cref="PartProlineDetailRow"/>.</param>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDetailRow this[int index] {
                get {
                    // The cast always succeeds because NewRowFromBuilder produces only
                    // PartProlineDetailRow instances.
                    return ((PartProlineDetailRow)(this.Rows[index]));
                }
            }

            /// <summary>Occurs before a PartProlineDetail row is changed.</summary>
            public event PartProlineDetailRowChangeEventHandler PartProlineDetailRowChanging;
            
            /// <summary>Occurs after a PartProlineDetail row is changed.</summary>
            public event PartProlineDetailRowChangeEventHandler PartProlineDetailRowChanged;
            
            /// <summary>Occurs before a PartProlineDetail row is deleted.</summary>
            public event PartProlineDetailRowChangeEventHandler PartProlineDetailRowDeleting;
            
            /// <summary>Occurs after a PartProlineDetail row is deleted.</summary>
            public event PartProlineDetailRowChangeEventHandler PartProlineDetailRowDeleted;

            /// <summary>Adds a <see cref="PartProlineDetailRow"/> object in the <see cref="PartProlineDetailDataTable"/>.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPartProlineDetailRow(PartProlineDetailRow row) {
                // Adding the row checks the primary key and, with constraints enforced, that its
                // PartProLineId matches a header row.
                this.Rows.Add(row);
            }
            
            /// <summary>Adds a new row to the <see cref="PartProlineDetailDataTable"/> with the given values.</summary>
            /// <param name="parentPartProlineRowByPartProlinePartProlineDetail">Parent row of the new row.</param>
            /// <param name="WcId">WcId value of the new row.</param>
            /// <param name="Priority">Priority value of the new row.</param>
            /// <param name="ChangeRate">ChangeRate value of the new row.</param>
            /// <param name="Qty">Qty value of the new row.</param>
            /// <param name="AuxQty">AuxQty value of the new row.</param>
            /// <param name="SubRoutingId">SubRoutingId value of the new row.</param>
            /// <param name="Ufts">Ufts value of the new row.</param>
            /// <returns>Returns the created <see cref="PartProlineDetailRow"/> object.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDetailRow AddPartProlineDetailRow(PartProlineRow parentPartProlineRowByPartProlinePartProlineDetail, int WcId, short Priority, decimal ChangeRate, decimal Qty, decimal AuxQty, int SubRoutingId, byte[] Ufts) {
                // NewRow gives a detached typed row that already holds the auto-increment key and
                // the defaults for Priority, Qty and SubRoutingId.
                PartProlineDetailRow rowPartProlineDetailRow = ((PartProlineDetailRow)(this.NewRow()));
                // Slot 1 takes the parent's first column, which is PartProLineId given the
                // header's column order. For example, a parent with key 4 produces a child whose
                // PartProLineId is 4. A null parent throws NullReferenceException here.
                object[] columnValuesArray = new object[] {
                        null,
                        parentPartProlineRowByPartProlinePartProlineDetail[0],
                        WcId,
                        Priority,
                        ChangeRate,
                        Qty,
                        AuxQty,
                        SubRoutingId,
                        Ufts};
                rowPartProlineDetailRow.ItemArray = columnValuesArray;
                // The parent must already be in the header table. Otherwise, with constraints
                // enforced, this Add fails the foreign key check.
                this.Rows.Add(rowPartProlineDetailRow);
                return rowPartProlineDetailRow;
            }
            
            /// <summary>Finds a row in the table using the specified parameters.</summary>
            /// <param name="PartProLineDId">PartProLineDId value of the row to find.</param>
            /// <returns>The found <see cref="PartProlineDetailRow"/>.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDetailRow FindByPartProLineDId(int PartProLineDId) {
                // Searches on the PartProLineDId primary key and returns null when no detail row
                // has that value.
                return ((PartProlineDetailRow)(this.Rows.Find(new object[] {
                            PartProLineDId})));
            }
            
            /// <summary>Gets an <see cref="global::System.Collections.IEnumerator"/> that can iterate through the <see cref="PartProlineDetailDataTable"/> instance.</summary>
            /// <returns>An <see cref="global::System.Collections.IEnumerator"/> that can iterate through the <see cref="PartProlineDetailDataTable"/> instance.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                // Yields the rows as PartProlineDetailRow instances boxed as object.
                return this.Rows.GetEnumerator();
            }

            /// <summary>Creates and returns a new <see cref="DataTable"/> object with the same schema as the current <see cref="PartProlineDetailDataTable"/> instance.</summary>
            /// <returns>The new <see cref="DataTable"/> object with the same schema as the current <see cref="PartProlineDetailDataTable"/> instance.</returns>
            /// <filterpriority>2</filterpriority>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                // The clone has the schema but no rows, and InitVars binds its cached column
                // fields to the copy's columns.
                PartProlineDetailDataTable cln = ((PartProlineDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>Creates a new instance of the <see cref="PartProlineDetailDataTable"/> class.</summary>
            /// <returns>The new <see cref="DataTable"/>.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                // Lets the base create a typed detail table whenever it needs a new instance.
                return new PartProlineDetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Any column absent from Columns leaves its field null, so the matching row
                // accessor would then fail when it indexes the row.
                this.columnPartProLineDId = base.Columns["PartProLineDId"];
                this.columnPartProLineId = base.Columns["PartProLineId"];
                this.columnWcId = base.Columns["WcId"];
                this.columnPriority = base.Columns["Priority"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnQty = base.Columns["Qty"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnSubRoutingId = base.Columns["SubRoutingId"];
                this.columnUfts = base.Columns["Ufts"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Column order matters to AddPartProlineDetailRow, which fills slots 0 through 8
                // in this exact order.
                this.columnPartProLineDId = new DataColumn("PartProLineDId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartProLineDId);
                this.columnPartProLineId = new DataColumn("PartProLineId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartProLineId);
                this.columnWcId = new DataColumn("WcId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcId);
                // Priority is stored as a short, and its default below is cast to short so that
                // the stored value has the same type.
                this.columnPriority = new DataColumn("Priority", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriority);
                // ChangeRate, Qty and AuxQty are decimal columns. Of these only Qty gets a
                // default, so new rows hold DBNull in ChangeRate and AuxQty until they are set.
                this.columnChangeRate = new DataColumn("ChangeRate", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnQty = new DataColumn("Qty", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnAuxQty = new DataColumn("AuxQty", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                this.columnSubRoutingId = new DataColumn("SubRoutingId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubRoutingId);
                this.columnUfts = new DataColumn("Ufts", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                // Passing isPrimaryKey true makes PartProLineDId the primary key that
                // FindByPartProLineDId searches.
                this.Constraints.Add(new UniqueConstraint("PartProlineDsKey2", new DataColumn[] {
                                this.columnPartProLineDId}, true));
                // The key auto-increments from the default seed 0 with step 1 and can be neither
                // DBNull nor duplicated.
                this.columnPartProLineDId.AutoIncrement = true;
                this.columnPartProLineDId.AllowDBNull = false;
                this.columnPartProLineDId.Unique = true;
                // Disallowing DBNull on the foreign key column is why the detail row class offers
                // no SetPartProLineIdNull method.
                this.columnPartProLineId.AllowDBNull = false;
                // Defaults of 0 for Priority, Qty and SubRoutingId fill rows from
                // NewPartProlineDetailRow. WcId, ChangeRate and AuxQty have no default and start
                // as DBNull.
                this.columnPriority.DefaultValue = ((short)(0));
                this.columnQty.DefaultValue = ((decimal)(0));
                this.columnSubRoutingId.DefaultValue = ((int)(0));
                // The read-only Ufts column can be assigned only while a row is detached.
                // Afterwards the setter throws ReadOnlyException.
                this.columnUfts.ReadOnly = true;
            }

            /// <summary>Creates a new <see cref="PartProlineDetailRow"/> object.</summary>
            /// <returns>Returns the created <see cref="PartProlineDetailRow"/> object.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDetailRow NewPartProlineDetailRow() {
                // The row stays detached until it is added, and it already carries the column
                // defaults.
                return ((PartProlineDetailRow)(this.NewRow()));
            }
            
            /// <summary>Creates a row from the specified builder.</summary>
            /// <param name="builder">Builder used to create the row.</param>
            /// <returns>The created row.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                // Every new detail row is created here, so every row in this table is a
                // PartProlineDetailRow.
                return new PartProlineDetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Reporting the typed row class lets the base allocate arrays of it. The cast to
                // PartProlineDetailRow[] in GetPartProlineDetailRows depends on this.
                return typeof(PartProlineDetailRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                // The base handlers run before the typed event, which is raised only if something
                // is subscribed.
                base.OnRowChanged(e);
                if ((this.PartProlineDetailRowChanged != null)) {
                    this.PartProlineDetailRowChanged(this, new PartProlineDetailRowChangeEvent(((PartProlineDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                // Exceptions thrown by typed Changing handlers propagate out of the call that
                // changed the detail row.
                base.OnRowChanging(e);
                if ((this.PartProlineDetailRowChanging != null)) {
                    this.PartProlineDetailRowChanging(this, new PartProlineDetailRowChangeEvent(((PartProlineDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                // The typed Deleted event passes the same row and action that the base reported.
                base.OnRowDeleted(e);
                if ((this.PartProlineDetailRowDeleted != null)) {
                    this.PartProlineDetailRowDeleted(this, new PartProlineDetailRowChangeEvent(((PartProlineDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                // The typed Deleting event is raised after the base handlers and before the row
                // enters Deleted state.
                base.OnRowDeleting(e);
                if ((this.PartProlineDetailRowDeleting != null)) {
                    this.PartProlineDetailRowDeleting(this, new PartProlineDetailRowChangeEvent(((PartProlineDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>Removes a <see cref="PartProlineDetailRow"/> object from the <see cref="PartProlineDetailDataTable"/>.</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePartProlineDetailRow(PartProlineDetailRow row) {
                // Takes the row out of the collection instead of leaving it marked Deleted.
                this.Rows.Remove(row);
            }

            /// <summary>Gets the typed <see cref="global::System.Xml.Schema.XmlSchemaComplexType"/>.</summary>
            /// <param name="xs">The related <see cref="global::System.Xml.Schema.XmlSchemaSet"/>.</param>
            /// <returns>The <see cref="global::System.Xml.Schema.XmlSchemaComplexType"/>.</returns>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                // Builds the same shape of schema type as the header table's method, but its
                // tableTypeName attribute is fixed to PartProlineDetailDataTable.
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                PartProlineDs ds = new PartProlineDs();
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
                attribute2.FixedValue = "PartProlineDetailDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>Represents strongly named DataRow class.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PartProlineRow : DataRow {
            
            /// <summary>
            /// The row's typed table is cached at construction, and every accessor reaches its
            /// column through this reference.
            /// </summary>
            private PartProlineDataTable tablePartProline;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PartProlineRow(DataRowBuilder rb) : 
                    base(rb) {
                // The cast succeeds because only PartProlineDataTable.NewRowFromBuilder creates
                // these rows.
                this.tablePartProline = ((PartProlineDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartProLineId {
                get {
                    // This getter has no DBNull handling because the key column disallows DBNull,
                    // so a row in the table always holds an int here.
                    return ((int)(this[this.tablePartProline.PartProLineIdColumn]));
                }
                set {
                    // Changing the key is subject to the primary key's uniqueness check, and the
                    // Cascade update rule rewrites matching detail keys. For example, changing the
                    // key from 3 to 8 moves its detail rows to 8.
                    this[this.tablePartProline.PartProLineIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        // A DBNull value cannot be cast to int, so the resulting
                        // InvalidCastException is rethrown as a StrongTypingException whose
                        // message names the table and the column. Checking IsPartIdNull first
                        // avoids the exception.
                        return ((int)(this[this.tablePartProline.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    // Assigning through the DataRow indexer raises the table's Changing and
                    // Changed events, and for a row already in the table it marks the row
                    // Modified.
                    this[this.tablePartProline.PartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        // A DBNull string cannot be cast either, so reading AuxUnitCode before it
                        // has been set on a fresh row throws StrongTypingException.
                        return ((string)(this[this.tablePartProline.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.AuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        // DateTime cannot hold null, so a missing date can be detected only
                        // through IsCreateDateNull. The getter throws StrongTypingException in
                        // that case.
                        return ((global::System.DateTime)(this[this.tablePartProline.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        // CreateUser has no default, so it reads as DBNull on a row from
                        // NewPartProlineRow until it is assigned.
                        return ((string)(this[this.tablePartProline.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        // Same pattern as CreateDate: the cast fails on DBNull and is rethrown
                        // with the table and column names.
                        return ((global::System.DateTime)(this[this.tablePartProline.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        // ModifyUser follows the string pattern: DBNull gives
                        // StrongTypingException rather than returning null.
                        return ((string)(this[this.tablePartProline.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.ModifyUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        // UpdCount has no default value, so on a fresh row this getter throws
                        // until a value is stored.
                        return ((int)(this[this.tablePartProline.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.UpdCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        // The byte array is returned from the row value. A DBNull value throws
                        // StrongTypingException like the other columns.
                        return ((byte[])(this[this.tablePartProline.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    // The Ufts column is read-only, so this setter throws ReadOnlyException for a
                    // row already in the table and works only on a detached row.
                    this[this.tablePartProline.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        // CreateTime is a separate DateTime column from CreateDate, with the same
                        // DBNull behaviour.
                        return ((global::System.DateTime)(this[this.tablePartProline.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.CreateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        // ModifyTime is also a separate DateTime column, and reading it while it
                        // holds DBNull throws StrongTypingException.
                        return ((global::System.DateTime)(this[this.tablePartProline.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.ModifyTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        // Because VTid defaults to 0, this getter succeeds on a fresh row, unlike
                        // the other optional columns, unless SetVTidNull has been called.
                        return ((int)(this[this.tablePartProline.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProline”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProline.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                // Each IsXNull method tests the column's current value for DBNull, and each
                // SetXNull method stores DBNull. For example, after SetPartIdNull, IsPartIdNull
                // returns true and reading PartId throws.
                return this.IsNull(this.tablePartProline.PartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                // Convert.DBNull is the DBNull value, so this clears PartId through the same
                // indexer path as an ordinary assignment, events included.
                this[this.tablePartProline.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablePartProline.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tablePartProline.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tablePartProline.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tablePartProline.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tablePartProline.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tablePartProline.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tablePartProline.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tablePartProline.ModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tablePartProline.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tablePartProline.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tablePartProline.UpdCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tablePartProline.UpdCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tablePartProline.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                // Because Ufts is read-only, this call throws ReadOnlyException for a row already
                // in the table.
                this[this.tablePartProline.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tablePartProline.CreateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tablePartProline.CreateTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tablePartProline.ModifyTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tablePartProline.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tablePartProline.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                // Storing DBNull here overrides the 0 default, and after that VTid reads throw
                // until a new value is set.
                this[this.tablePartProline.VTidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDetailRow[] GetPartProlineDetailRows() {
                // Finds the relation by name among the table's child relations and returns this
                // row's detail rows, or an empty array when there are none. The typed array cast
                // works because the detail table's GetRowType makes the returned array a
                // PartProlineDetailRow array.
                return ((PartProlineDetailRow[])(this.GetChildRows(this.Table.ChildRelations["PartProlinePartProlineDetail"])));
            }
        }
        
        /// <summary>Represents strongly named DataRow class.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PartProlineDetailRow : DataRow {
            
            /// <summary>
            /// Caches the detail table so that every accessor indexes the row through its typed
            /// column fields.
            /// </summary>
            private PartProlineDetailDataTable tablePartProlineDetail;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PartProlineDetailRow(DataRowBuilder rb) : 
                    base(rb) {
                // The cast succeeds because these rows come only from
                // PartProlineDetailDataTable.NewRowFromBuilder.
                this.tablePartProlineDetail = ((PartProlineDetailDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartProLineDId {
                get {
                    // The key column disallows DBNull, so this getter needs no
                    // StrongTypingException handling.
                    return ((int)(this[this.tablePartProlineDetail.PartProLineDIdColumn]));
                }
                set {
                    this[this.tablePartProlineDetail.PartProLineDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartProLineId {
                get {
                    // The foreign key column also disallows DBNull, so a row in the table always
                    // holds an int here.
                    return ((int)(this[this.tablePartProlineDetail.PartProLineIdColumn]));
                }
                set {
                    // With constraints enforced, setting a value that matches no header row's
                    // PartProLineId throws. Setting a matching value moves this row to that
                    // header.
                    this[this.tablePartProlineDetail.PartProLineIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcId {
                get {
                    try {
                        // WcId has no default, so on a row from NewPartProlineDetailRow this
                        // getter throws until a value is assigned.
                        return ((int)(this[this.tablePartProlineDetail.WcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProlineDetail”中列“WcId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProlineDetail.WcIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Priority {
                get {
                    try {
                        // Priority defaults to 0 as a short, so a fresh row reads 0 here until
                        // SetPriorityNull stores DBNull.
                        return ((short)(this[this.tablePartProlineDetail.PriorityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProlineDetail”中列“Priority”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProlineDetail.PriorityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        // ChangeRate has no default, so reading it before assignment throws
                        // StrongTypingException.
                        return ((decimal)(this[this.tablePartProlineDetail.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProlineDetail”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProlineDetail.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        // Qty defaults to 0, so it reads as 0 on a new row.
                        return ((decimal)(this[this.tablePartProlineDetail.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProlineDetail”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProlineDetail.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        // AuxQty has no default, unlike Qty, so it starts as DBNull and this
                        // getter throws until it is set.
                        return ((decimal)(this[this.tablePartProlineDetail.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProlineDetail”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProlineDetail.AuxQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SubRoutingId {
                get {
                    try {
                        // SubRoutingId defaults to 0 and reads as 0 on a fresh row.
                        return ((int)(this[this.tablePartProlineDetail.SubRoutingIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProlineDetail”中列“SubRoutingId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablePartProlineDetail.SubRoutingIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tablePartProlineDetail.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“PartProlineDetail”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    // The read-only Ufts column makes this setter throw ReadOnlyException once the
                    // row is in the table.
                    this[this.tablePartProlineDetail.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineRow PartProlineRow {
                get {
                    // Looks the relation up by name and returns the header row whose PartProLineId
                    // matches this row's, or null if no header row matches.
                    return ((PartProlineRow)(this.GetParentRow(this.Table.ParentRelations["PartProlinePartProlineDetail"])));
                }
                set {
                    // SetParentRow copies the given header row's PartProLineId into this row. For
                    // example, a header with key 9 gives this row PartProLineId 9.
                    this.SetParentRow(value, this.Table.ParentRelations["PartProlinePartProlineDetail"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                // The null checks here cover only the optional columns. The two key columns
                // disallow DBNull and have no such methods.
                return this.IsNull(this.tablePartProlineDetail.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                // Stores DBNull in WcId. Afterwards IsWcIdNull returns true and the WcId getter
                // throws.
                this[this.tablePartProlineDetail.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriorityNull() {
                return this.IsNull(this.tablePartProlineDetail.PriorityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriorityNull() {
                // Storing DBNull here replaces the 0 default, so Priority reads throw until a new
                // value is set.
                this[this.tablePartProlineDetail.PriorityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablePartProlineDetail.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tablePartProlineDetail.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tablePartProlineDetail.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                // Clearing Qty overrides its 0 default in the same way as Priority.
                this[this.tablePartProlineDetail.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tablePartProlineDetail.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tablePartProlineDetail.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubRoutingIdNull() {
                return this.IsNull(this.tablePartProlineDetail.SubRoutingIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubRoutingIdNull() {
                this[this.tablePartProlineDetail.SubRoutingIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tablePartProlineDetail.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                // Because Ufts is read-only, this call throws ReadOnlyException for a row already
                // in the table.
                this[this.tablePartProlineDetail.UftsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>Row event argument class.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PartProlineRowChangeEvent : EventArgs {
            
            /// <summary>
            /// Holds the header row passed to the typed events; it is the same object the base
            /// event reported, after a cast.
            /// </summary>
            private PartProlineRow eventRow;
            
            /// <summary>
            /// The DataRowAction reported by the base event, such as Add, Change or Delete.
            /// </summary>
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineRowChangeEvent(PartProlineRow row, DataRowAction action) {
                // The row and the action are stored as given, and the event object exposes them
                // only through read-only properties.
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>Row event argument class.</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PartProlineDetailRowChangeEvent : EventArgs {
            
            /// <summary>
            /// Holds the detail row that the typed detail events carry.
            /// </summary>
            private PartProlineDetailRow eventRow;
            
            /// <summary>
            /// The action copied from the base DataRowChangeEventArgs.
            /// </summary>
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDetailRowChangeEvent(PartProlineDetailRow row, DataRowAction action) {
                // The row and the action are stored once and never change after construction.
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PartProlineDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>Handles row change events of the PartProlineDetail table.</summary>
        public delegate void PartProlineDetailRowChangeEventHandler(object sender, PartProlineDetailRowChangeEvent e);
        
        /// <summary>Handles row change events of the PartProline table.</summary>
        public delegate void PartProlineRowChangeEventHandler(object sender, PartProlineRowChangeEvent e);
    }
}
