/*
 * Holds two in-memory tables, Order and MOrderDetails, as a typed DataSet. Each table class builds
 * its fixed columns, caches them in fields, and hands out typed row objects whose properties cast
 * the stored values and turn a DBNull read into StrongTypingException. The dataset keeps its two
 * table references in fields that InitVars refreshes by table name: after cloning, after XML
 * reading, in the include-schema and binary deserialization paths, and when a table is removed
 * from Tables. Loading paths that carry a schema first read it into a scratch DataSet, wrap each
 * known table in its typed class, copy dataset-level settings and then merge, so the typed classes
 * exist before columns and rows arrive. The static schema methods add the dataset's XML schema to
 * a caller's schema set once and return a small wrapper type for XML serialization; InitClass
 * declares no relations, keys or unique constraints.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MoAutoSaveDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class MoAutoSaveDs : DataSet {
        
        /// <summary>
        /// Cached reference to the table named Order in base.Tables. It is set by InitClass and
        /// rebound by InitVars, and it is null whenever no table of that name exists, for example
        /// after Reset or after a load whose schema lacked Order.
        /// </summary>
        private OrderDataTable tableOrder;
        /// <summary>
        /// Cached reference to the table named MOrderDetails, kept in step with base.Tables by the
        /// same InitVars calls as tableOrder; null when that table is absent.
        /// </summary>
        private MOrderDetailsDataTable tableMOrderDetails;
        
        /// <summary>
        /// Backing field for the SchemaSerializationMode override. It starts as IncludeSchema,
        /// InitClass sets the same value again, and Clone copies it to the copy so the clone
        /// serializes its schema the same way as the source.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        /// <summary>
        /// Public constructor: builds the default schema and then watches the Tables and Relations
        /// collections. The handler is attached after InitClass, so the two table additions made
        /// there never reach SchemaChanged, which would ignore Add actions anyway.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MoAutoSaveDs() {
            // BeginInit and EndInit bracket the schema build so the two tables and their columns
            // added by InitClass are applied as one initialization step rather than one change at
            // a time.
            this.BeginInit();
            this.InitClass();
            // One delegate serves both collections; SchemaChanged does not look at the sender, so
            // removing a table or a relation triggers the same refresh of the table fields.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            // EndInit closes the bracket opened above; only after this does the instance behave as
            // a fully built dataset.
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. Passing false to the base constructor stops DataSet from
        /// building a schema itself, so this body decides how tables come back: the binary case
        /// only rebinds fields, while the XML case parses the schema string stored in info,
        /// prepares typed tables and then loads rows with GetSerializationData.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected MoAutoSaveDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary case this body reads no schema string and calls no
            // GetSerializationData, so any tables present in Tables at this point come from the
            // base constructor; only field binding and the handlers are done here.
            if ((this.IsBinarySerialized(info, context) == true)) {
                // false skips each table's own InitVars. The typed tables' serialization
                // constructors call InitVars themselves, so their column fields are already bound
                // when those tables were rebuilt through them.
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The XmlSchema entry holds the schema as one XML string; both branches below parse it
            // through a StringReader.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // Include-schema payloads are parsed into a scratch DataSet first so each table can be
            // wrapped in its typed class before Merge copies the structure in; adding plain tables
            // under these names would make the casts in InitVars throw.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
                // A typed wrapper is added only when the schema names that table; a payload
                // without MOrderDetails leaves it absent and the MOrderDetails property null after
                // InitVars. The wrappers start without columns, since the copying constructor
                // copies table settings only; Merge adds the columns.
                if ((ds.Tables["Order"] != null)) {
                    base.Tables.Add(new OrderDataTable(ds.Tables["Order"]));
                }
                if ((ds.Tables["MOrderDetails"] != null)) {
                    base.Tables.Add(new MOrderDetailsDataTable(ds.Tables["MOrderDetails"]));
                }
                // Dataset-level settings are taken from the sender's schema, so the rebuilt
                // instance keeps its name, prefix, namespace, locale and case rule instead of the
                // defaults of a fresh DataSet.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                // EnforceConstraints is copied before Merge, so the merge runs under the sender's
                // constraint setting.
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add copies columns and
                // constraints from ds into the typed tables matched by name. ds was read from a
                // schema alone, so it brings structure and no rows; the rows come from
                // GetSerializationData below.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                // InitVars(true) binds the table fields and then each table's column fields, which
                // exist only now that Merge has added the columns.
                this.InitVars();
            }
            else {
                // Without an included schema, the schema string is read straight into this
                // instance; no typed wrappers are prepared in this branch.
                this.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            // Loads the serialized row data from info into the tables prepared above; it must come
            // after the schema steps because rows need their columns to exist.
            this.GetSerializationData(info, context);
            // Handlers are attached last, so table additions made during deserialization are not
            // seen by SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field rather than looking the table up. If Order is removed from
        /// Tables, SchemaChanged refreshes this to null; if a table named Order is added later by
        /// other code, the field stays as it was until some path calls InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OrderDataTable Order {
            get {
                return this.tableOrder;
            }
        }
        
        /// <summary>
        /// Same caching rule as Order: the value tracks removals through SchemaChanged but not
        /// additions, and it is null when no MOrderDetails table exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public MOrderDetailsDataTable MOrderDetails {
            get {
                return this.tableMOrderDetails;
            }
        }
        
        /// <summary>
        /// Stored in a field so the value survives Clone, which copies it explicitly. The
        /// deserialization constructor and ReadXmlSerializable choose their branch from
        /// DetermineSchemaSerializationMode on the incoming data, not from this property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [global::System.ComponentModel.Browsable(true)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// Re-declared only to hide the collection from designer serialization. It returns the same
        /// base collection, so adding or removing tables through it still raises the
        /// CollectionChanged events that SchemaChanged watches.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Hidden from designer serialization like Tables; it returns the base collection, whose
        /// removals also reach SchemaChanged through the shared handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// DataSet override that rebuilds the default schema with the same BeginInit, InitClass,
        /// EndInit sequence as the public constructor. Unlike that constructor it attaches no
        /// SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone copies structure without rows and returns an instance of this runtime type,
        /// which the cast relies on. InitVars then binds the clone's table and column fields to its
        /// own tables by name, so the typed properties of the copy do not refer to this instance's
        /// tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            MoAutoSaveDs cln = ((MoAutoSaveDs)(base.Clone()));
            cln.InitVars();
            // The mode is copied by hand because it lives in this class's own field rather than in
            // state the base Clone carries over.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designers from persisting the Tables collection as a property
        /// value; the tables are rebuilt by InitClass when an instance is constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same as ShouldSerializeTables for Relations; InitClass creates no relations, so nothing
        /// would be lost.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads the dataset from an XmlReader during XML serialization. With an included schema it
        /// rebuilds the tables from the incoming document; otherwise it reads into the existing
        /// tables. Both branches end with InitVars so the typed properties point at the tables that
        /// now exist.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset drops the tables InitClass created, so after this call only tables named
                // in the incoming XML exist; a document without an Order table leaves the Order
                // property null.
                this.Reset();
                DataSet ds = new DataSet();
                // The scratch DataSet reads schema and data together from the reader, so, unlike
                // the deserialization constructor, the Merge below brings rows as well as columns.
                ds.ReadXml(reader);
                // Typed wrappers are added before Merge for the same reason as in the
                // deserialization constructor: InitVars casts by name and needs the typed classes.
                if ((ds.Tables["Order"] != null)) {
                    base.Tables.Add(new OrderDataTable(ds.Tables["Order"]));
                }
                if ((ds.Tables["MOrderDetails"] != null)) {
                    base.Tables.Add(new MOrderDetailsDataTable(ds.Tables["MOrderDetails"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge adds the columns to the empty typed wrappers and copies the rows;
                // EnforceConstraints was set from ds just before, so constraints are checked as
                // the sender had them.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an included schema the XML is read into the tables built by InitClass,
                // keeping their columns and defaults; InitVars then rebinds the table and column
                // fields by name.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Returns the dataset schema as an XmlSchema object by writing WriteXmlSchema output into
        /// a MemoryStream and parsing it back. The static schema providers call it on a fresh
        /// instance, so the result reflects the InitClass schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // A null encoding passed to XmlTextWriter writes with the writer's default encoding;
            // the stream is only an in-memory buffer for the round trip.
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            // The stream must be rewound: after writing, its position is at the end, and
            // XmlSchema.Read would start reading there.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true), which also rebinds each table's column fields; Clone,
        /// ReadXmlSerializable, the include-schema deserialization path and SchemaChanged use it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks both tables up by name in base.Tables. A missing table leaves its field null and
        /// its column refresh is skipped; with initTable true each present table also rebinds its
        /// own column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // Direct cast: a table named Order that is not an OrderDataTable makes this throw
            // InvalidCastException, which is why every loading path wraps tables in the typed
            // class before adding them.
            this.tableOrder = ((OrderDataTable)(base.Tables["Order"]));
            if ((initTable == true)) {
                if ((this.tableOrder != null)) {
                    this.tableOrder.InitVars();
                }
            }
            // Same lookup and cast as for Order, for the table named MOrderDetails.
            this.tableMOrderDetails = ((MOrderDetailsDataTable)(base.Tables["MOrderDetails"]));
            if ((initTable == true)) {
                if ((this.tableMOrderDetails != null)) {
                    this.tableMOrderDetails.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Builds the default schema: dataset name, empty prefix, a fixed namespace URI, the en-US
        /// locale, enforced constraints and include-schema mode, then the two typed tables, each of
        /// which creates its own columns in its constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MoAutoSaveDs";
            this.Prefix = "";
            // The namespace is what GetTypedDataSetSchema and GetTypedTableSchema put into their
            // wildcards and fixed attributes, so it ties serialized XML to this schema.
            this.Namespace = "http://tempuri.org/MoAutoSaveDs.xsd";
            // A fixed culture keeps string comparison and sorting inside the tables independent of
            // the machine's current culture; the tables inherit it because they set no Locale of
            // their own.
            this.Locale = new System.Globalization.CultureInfo("en-US");
            // With constraints enforced, any unique or foreign-key constraints added to the tables
            // later are checked on each change; InitClass itself adds none.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The field is set before the table is added, so it is already bound when the Tables
            // collection reports the addition.
            this.tableOrder = new OrderDataTable();
            base.Tables.Add(this.tableOrder);
            this.tableMOrderDetails = new MOrderDetailsDataTable();
            base.Tables.Add(this.tableMOrderDetails);
        }
        
        /// <summary>
        /// Designer convention method for the Order property; returning false tells designers not
        /// to persist the table as a property value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOrder() {
            return false;
        }
        
        /// <summary>
        /// Same designer rule for the MOrderDetails property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMOrderDetails() {
            return false;
        }
        
        /// <summary>
        /// Keeps the table fields in step with removals only. Removing Order makes InitVars set
        /// tableOrder to null. Add and Refresh actions are ignored, so a table added later under
        /// one of the two names is not picked up until InitVars runs from another path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named in the class's XmlSchemaProvider attribute. It returns a complex
        /// type whose content is a single wildcard in the dataset's namespace and makes sure the
        /// dataset's full schema is in xs so that wildcard can be resolved. Each call builds a
        /// whole MoAutoSaveDs, with both tables and all columns, only to read its namespace and
        /// schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            MoAutoSaveDs ds = new MoAutoSaveDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The wildcard accepts an element from the dataset's namespace; the actual element
            // definitions come from dsSchema, which the code below adds to xs when needed.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            // The schema is produced from the fresh instance, so it is the InitClass schema, not
            // the schema of any loaded instance.
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // When xs already holds schemas for this target namespace, each is serialized and
            // compared with dsSchema; a match returns without adding, so repeated calls do not
            // register the same schema twice.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    // dsSchema is written once, outside the loop; s2 is reused for each candidate.
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // SetLength(0) empties s2 so bytes left by a longer earlier candidate
                        // cannot trail behind a shorter one.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // A candidate whose serialized length differs is skipped without a byte
                        // scan.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // The loop body is empty; all the work is in the condition, which
                            // reads one byte from each stream and stops at the first pair that
                            // differs or when s1 reaches its end.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // The test after the loop is whether s1's position reached its length.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // The finally block also runs on the early return inside the loop, so both
                    // streams are closed on every way out of the try.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when xs had no schema for the namespace or none of them passed the
            // comparison; the schema is added even if xs already holds a different one for the
            // same namespace.
            xs.Add(dsSchema);
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class OrderDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// OrderDataTable is the typed table named Order with 17 columns: MoCode and Define1 to
            /// Define16, all nullable and without defaults. Each DataColumn is kept in a field so
            /// row properties index by column object rather than by name; InitClass creates columns
            /// and fields together, while InitVars rebinds the fields by name when the columns were
            /// made elsewhere, as in Clone or deserialization.
            /// </summary>
            private DataColumn columnMoCode;
            
            /// <summary>
            /// Define1 to Define3 and Define8 to Define14 are string columns; the column fields
            /// below follow the column order used by AddOrderRow.
            /// </summary>
            private DataColumn columnDefine1;
            
            private DataColumn columnDefine2;
            
            private DataColumn columnDefine3;
            
            /// <summary>
            /// Define4 and Define6 hold DateTime, Define5 and Define15 int, Define7 and Define16
            /// double; reading any of them as DBNull through the row properties throws
            /// StrongTypingException.
            /// </summary>
            private DataColumn columnDefine4;
            
            private DataColumn columnDefine5;
            
            private DataColumn columnDefine6;
            
            private DataColumn columnDefine7;
            
            private DataColumn columnDefine8;
            
            private DataColumn columnDefine9;

            private DataColumn columnDefine10;

            private DataColumn columnDefine11;

            private DataColumn columnDefine12;

            private DataColumn columnDefine13;

            private DataColumn columnDefine14;

            private DataColumn columnDefine15;

            private DataColumn columnDefine16;

            /// <summary>
            /// Sets the name before BeginInit so the table is already called Order while InitClass
            /// builds its 17 columns; InitDataSet-level code later finds it by this name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDataTable() {
                this.TableName = "Order";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copying constructor used by the schema-loading paths. It copies table-level settings
            /// from a plain DataTable but creates no columns; those arrive later through Merge. The
            /// source table must belong to a DataSet, because its DataSet's settings are read for
            /// the comparisons below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderDataTable(DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source table
                // differs from its own DataSet; otherwise the wrapper keeps inheriting from
                // whatever dataset it joins. Example: a source table with CaseSensitive true
                // inside a DataSet with false gives the wrapper true explicitly.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names, so two CultureInfo objects with
                // the same culture name count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // A table namespace equal to the DataSet's is not copied, so the wrapper follows
                // the namespace of the dataset it is added to.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Serialization constructor: the base DataTable constructor restores columns and rows
            /// from info, then InitVars binds the column fields to them by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OrderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column accessors return the cached fields. Each is null before InitClass or
            /// InitVars has run, and after InitVars when the table has no column of that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define1Column {
                get {
                    return this.columnDefine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define2Column {
                get {
                    return this.columnDefine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define3Column {
                get {
                    return this.columnDefine3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define4Column {
                get {
                    return this.columnDefine4;
                }
            }
            
            /// <summary>
            /// Define5 is an int column; the AddOrderRow parameter of the same name lands in it at
            /// index 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define5Column {
                get {
                    return this.columnDefine5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define6Column {
                get {
                    return this.columnDefine6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define7Column {
                get {
                    return this.columnDefine7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define8Column {
                get {
                    return this.columnDefine8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define9Column {
                get {
                    return this.columnDefine9;
                }
            }
            
            /// <summary>
            /// Define10 is a string column at index 10; Define8 to Define14 are all strings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define10Column {
                get {
                    return this.columnDefine10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define11Column {
                get {
                    return this.columnDefine11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define12Column {
                get {
                    return this.columnDefine12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define13Column {
                get {
                    return this.columnDefine13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define14Column {
                get {
                    return this.columnDefine14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define15Column {
                get {
                    return this.columnDefine15;
                }
            }
            
            /// <summary>
            /// Define16 is the last column, a double at index 16.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define16Column {
                get {
                    return this.columnDefine16;
                }
            }
            
            /// <summary>
            /// Same as Rows.Count; rows marked Deleted but not yet accepted are still counted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Indexes Rows and casts to OrderRow; rows made by this table's NewRow are OrderRow
            /// objects because of NewRowFromBuilder. An index outside 0 to Count-1 throws from
            /// Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow this[int index] {
                get {
                    return ((OrderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed events raised from the OnRow overrides below, after the base DataTable events;
            /// handlers receive the row already cast to OrderRow together with the DataRowAction.
            /// </summary>
            public event OrderRowChangeEventHandler OrderRowChanging;
            
            public event OrderRowChangeEventHandler OrderRowChanged;
            
            public event OrderRowChangeEventHandler OrderRowDeleting;
            
            public event OrderRowChangeEventHandler OrderRowDeleted;
            
            /// <summary>
            /// Adds a row built by NewOrderRow. Rows.Add throws if the row already belongs to a
            /// table, so a row can be added once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderRow(OrderRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call. Values go into ItemArray by position, so
            /// the parameter order must match the column order in InitClass: MoCode at index 0,
            /// Define1 at 1, up to Define16 at 16. Value-type parameters cannot carry DBNull, so
            /// those columns always receive a value here; use NewOrderRow and the Set...Null
            /// methods when a row needs nulls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow AddOrderRow(string MoCode, string Define1, string Define2, string Define3, System.DateTime Define4, int Define5, System.DateTime Define6, double Define7, string Define8, string Define9, string Define10, string Define11, string Define12, string Define13, string Define14, int Define15, double Define16) {
                // NewRow returns a detached row with the column defaults, which for this table are
                // all DBNull; it joins the table only at Rows.Add.
                OrderRow rowOrderRow = ((OrderRow)(this.NewRow()));
                // The array order is the contract with InitClass; for instance Define4 is element
                // 4 and column 4, both DateTime, and Define7 is element 7 and column 7, both
                // double.
                object[] columnValuesArray = new object[] {
                        MoCode,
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
                        Define16};
                // All 17 values are written at once before the row is added; because the
                // parameters are typed, each element already matches its column's type.
                rowOrderRow.ItemArray = columnValuesArray;
                // Adding the row raises RowChanging and RowChanged with the Add action, and
                // through the overrides below also OrderRowChanging and OrderRowChanged.
                this.Rows.Add(rowOrderRow);
                return rowOrderRow;
            }
            
            /// <summary>
            /// Enumerates Rows. Items come out as object and are OrderRow instances, so a loop can
            /// declare its variable as OrderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone creates the copy through CreateInstance and copies the schema without
            /// rows; InitVars then binds the copy's column fields by name to the copy's own
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                OrderDataTable cln = ((OrderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base class create new instances of the typed class, as in Clone, so copies
            /// are OrderDataTable rather than plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new OrderDataTable();
            }
            
            /// <summary>
            /// Rebinds each field by name after columns were created outside InitClass. A name
            /// missing from Columns leaves its field null, and the row property for that column
            /// then has no column object to index with.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoCode = base.Columns["MoCode"];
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
                this.columnDefine16 = base.Columns["Define16"];
            }
            
            /// <summary>
            /// Creates the 17 columns in the order AddOrderRow relies on. None receives a
            /// DefaultValue, so every column of a new row starts as DBNull, and AllowDBNull is left
            /// at its default so nulls are accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // MappingType.Element makes each column serialize as a child element of the row
                // rather than as an attribute; the null argument means the column has no
                // expression.
                this.columnMoCode = new DataColumn("MoCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoCode);
                this.columnDefine1 = new DataColumn("Define1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine1);
                this.columnDefine2 = new DataColumn("Define2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine2);
                this.columnDefine3 = new DataColumn("Define3", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine3);
                // Define4 is a DateTime column; reading it from a new row before it is set throws
                // StrongTypingException because it starts as DBNull.
                this.columnDefine4 = new DataColumn("Define4", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine4);
                // Define5 is an int column; Define15 below is the other one.
                this.columnDefine5 = new DataColumn("Define5", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine5);
                this.columnDefine6 = new DataColumn("Define6", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine6);
                // Define7 is a double column; Define16 below is the other one.
                this.columnDefine7 = new DataColumn("Define7", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine7);
                this.columnDefine8 = new DataColumn("Define8", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine8);
                this.columnDefine9 = new DataColumn("Define9", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine9);
                this.columnDefine10 = new DataColumn("Define10", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine10);
                this.columnDefine11 = new DataColumn("Define11", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine11);
                this.columnDefine12 = new DataColumn("Define12", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine12);
                this.columnDefine13 = new DataColumn("Define13", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine13);
                this.columnDefine14 = new DataColumn("Define14", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine14);
                // Define15 is int and Define16 double; these last two columns are at indexes 15
                // and 16 of ItemArray.
                this.columnDefine15 = new DataColumn("Define15", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine15);
                this.columnDefine16 = new DataColumn("Define16", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine16);
            }
            
            /// <summary>
            /// Returns a detached OrderRow with this table's columns; set its values, then pass it
            /// to AddOrderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow NewOrderRow() {
                return ((OrderRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Hook that makes each row created by NewRow an OrderRow; the row constructor caches
            /// this table from the builder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new OrderRow(builder);
            }
            
            /// <summary>
            /// Tells the base class which row type to use when it creates row arrays, so arrays it
            /// returns hold OrderRow elements.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderRow);
            }
            
            /// <summary>
            /// Raises the base RowChanged first, then OrderRowChanged with the row cast to OrderRow
            /// and the same action; with no subscribers only the base event fires.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrderRowChanged != null)) {
                    this.OrderRowChanged(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// The typed event follows the base RowChanging handlers, so an exception thrown by one
            /// of those stops the change before OrderRowChanging runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrderRowChanging != null)) {
                    this.OrderRowChanging(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after the row is marked deleted; reading the row's current values at this
            /// point throws from DataRow, so handlers should use the action or the original
            /// version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrderRowDeleted != null)) {
                    this.OrderRowDeleted(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the row is marked deleted, so handlers can still read its values
            /// through the typed properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrderRowDeleting != null)) {
                    this.OrderRowDeleting(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes and detaches the row at once, so no Deleted row stays in the
            /// table for later change tracking; row.Delete() keeps it in the table marked Deleted
            /// instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderRow(OrderRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the table type. The returned complex type allows any number of
            /// elements from the XML Schema namespace followed by one element from the diffgram
            /// namespace, and carries two fixed attributes naming the dataset namespace and this
            /// table class. The dataset schema is added to xs with the same duplicate check as
            /// GetTypedDataSetSchema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A whole MoAutoSaveDs is built only to read its namespace and its schema.
                MoAutoSaveDs ds = new MoAutoSaveDs();
                // First wildcard: the XML Schema namespace, for an inline schema ahead of the
                // data; Lax content processing validates only elements whose declarations are
                // available.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MinOccurs 0 lets the inline schema be absent.
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue is how MaxOccurs expresses an unbounded count in
                // System.Xml.Schema.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Second wildcard: the diffgram namespace with MinOccurs 1 and MaxOccurs left at
                // its default of 1, so exactly one element from that namespace is expected.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The namespace attribute is fixed to the dataset's namespace, so instances
                // declare which schema the table data belongs to.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                // The tableTypeName attribute is fixed to the class name, identifying which typed
                // table the XML describes.
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "OrderDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // As in the dataset method, the schema comes from a fresh instance and so reflects
                // InitClass.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // An equal schema already in xs under the target namespace makes the method return
                // the type without adding dsSchema again.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        // Each schema already registered for the namespace is serialized into the
                        // reused s2 and compared with s1.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The empty loop body leaves all reading to the condition, which
                                // stops at the first differing byte pair or at the end of s1.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end of s1 is what the code treats as a match.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // Both streams are closed here on every exit from the try, including the
                        // early return.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Adds the dataset schema when no registered schema for the namespace passed the
                // comparison.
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
        public class MOrderDetailsDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// MOrderDetailsDataTable is the typed table named MOrderDetails with 52 columns,
            /// SortSeq to MpsUfts. Unlike Order, it gives 16 columns a default value: SortSeq, Qty,
            /// SoType, Free1 to Free10, OpScheduleType, WIPType and DemandId. Those read without
            /// errors on a new row, while the other 36 start as DBNull and throw
            /// StrongTypingException if read through the typed properties before being set.
            /// </summary>
            private DataColumn columnSortSeq;
            
            private DataColumn columnMoTypeCode;
            
            /// <summary>
            /// Qty and ChangeRate are the only decimal columns; Qty defaults to zero and ChangeRate
            /// has no default.
            /// </summary>
            private DataColumn columnQty;
            
            private DataColumn columnAuxUnitCode;
            
            private DataColumn columnChangeRate;
            
            private DataColumn columnMoLotCode;
            
            private DataColumn columnWhCode;
            
            private DataColumn columnMDeptCode;
            
            /// <summary>
            /// SoType, OpScheduleType and WIPType are the byte columns, each with a default.
            /// </summary>
            private DataColumn columnSoType;
            
            private DataColumn columnSoCode;
            
            private DataColumn columnSoSeq;
            
            private DataColumn columnBomVersion;
            
            private DataColumn columnBomIdentCode;
            
            private DataColumn columnRoutingVersion;
            
            private DataColumn columnRoutingIdentCode;
            
            private DataColumn columnInvCode;
            
            /// <summary>
            /// Free1 to Free10 are string columns whose default is an empty string, so a new row
            /// reads an empty string there instead of throwing.
            /// </summary>
            private DataColumn columnFree1;
            
            private DataColumn columnFree2;
            
            private DataColumn columnFree3;
            
            private DataColumn columnFree4;
            
            private DataColumn columnFree5;
            
            private DataColumn columnFree6;
            
            private DataColumn columnFree7;
            
            private DataColumn columnFree8;
            
            private DataColumn columnFree9;

            private DataColumn columnFree10;

            /// <summary>
            /// Define22 to Define37 mix strings with double (Define26, Define27), int (Define34,
            /// Define35) and DateTime (Define36, Define37) columns; none of them has a default.
            /// </summary>
            private DataColumn columnDefine22;

            private DataColumn columnDefine23;

            private DataColumn columnDefine24;

            private DataColumn columnDefine25;

            private DataColumn columnDefine26;

            private DataColumn columnDefine27;

            private DataColumn columnDefine28;

            private DataColumn columnDefine29;

            private DataColumn columnDefine30;

            private DataColumn columnDefine31;

            private DataColumn columnDefine32;

            private DataColumn columnDefine33;

            private DataColumn columnDefine34;

            private DataColumn columnDefine35;

            private DataColumn columnDefine36;

            private DataColumn columnDefine37;

            /// <summary>
            /// StartDate and DueDate are DateTime columns without defaults, so each new row starts
            /// with both as DBNull.
            /// </summary>
            private DataColumn columnStartDate;

            private DataColumn columnDueDate;

            private DataColumn columnOpScheduleType;

            private DataColumn columnWIPType;

            private DataColumn columnSupplyWhCode;

            private DataColumn columnReasonCode;

            private DataColumn columnRemark;

            /// <summary>
            /// DemandId is an int column defaulting to 0.
            /// </summary>
            private DataColumn columnDemandId;

            private DataColumn columnPlanCode;

            private DataColumn columnMpsUfts;

            /// <summary>
            /// Sets the name before BeginInit so the table is called MOrderDetails while InitClass
            /// builds its columns and their defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsDataTable() {
                this.TableName = "MOrderDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Same copying rules as the OrderDataTable copying constructor: table settings are
            /// copied, columns are not, and the source table must belong to a DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MOrderDetailsDataTable(DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only where the source table
                // differs from its DataSet, leaving the wrapper to inherit the rest.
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
            
            /// <summary>
            /// The base constructor restores columns, defaults and rows from info; InitVars then
            /// binds all 52 fields to those columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected MOrderDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column accessors return cached fields; each is null until InitClass or InitVars
            /// binds it, and stays null after InitVars if the column is absent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn MoTypeCodeColumn {
                get {
                    return this.columnMoTypeCode;
                }
            }
            
            /// <summary>
            /// Qty is a decimal column at index 2 with default zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn AuxUnitCodeColumn {
                get {
                    return this.columnAuxUnitCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ChangeRateColumn {
                get {
                    return this.columnChangeRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn MoLotCodeColumn {
                get {
                    return this.columnMoLotCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WhCodeColumn {
                get {
                    return this.columnWhCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn MDeptCodeColumn {
                get {
                    return this.columnMDeptCode;
                }
            }
            
            /// <summary>
            /// SoType is a byte column at index 8 with default 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SoTypeColumn {
                get {
                    return this.columnSoType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SoCodeColumn {
                get {
                    return this.columnSoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SoSeqColumn {
                get {
                    return this.columnSoSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn BomVersionColumn {
                get {
                    return this.columnBomVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn BomIdentCodeColumn {
                get {
                    return this.columnBomIdentCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RoutingVersionColumn {
                get {
                    return this.columnRoutingVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RoutingIdentCodeColumn {
                get {
                    return this.columnRoutingIdentCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
                }
            }
            
            /// <summary>
            /// Free1 is at index 16; Free1 to Free10 fill indexes 16 to 25.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free1Column {
                get {
                    return this.columnFree1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free2Column {
                get {
                    return this.columnFree2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free3Column {
                get {
                    return this.columnFree3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free4Column {
                get {
                    return this.columnFree4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free5Column {
                get {
                    return this.columnFree5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free6Column {
                get {
                    return this.columnFree6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free7Column {
                get {
                    return this.columnFree7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free8Column {
                get {
                    return this.columnFree8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free9Column {
                get {
                    return this.columnFree9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Free10Column {
                get {
                    return this.columnFree10;
                }
            }
            
            /// <summary>
            /// Define22 is at index 26; Define22 to Define37 fill indexes 26 to 41.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define22Column {
                get {
                    return this.columnDefine22;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define23Column {
                get {
                    return this.columnDefine23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define24Column {
                get {
                    return this.columnDefine24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define25Column {
                get {
                    return this.columnDefine25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define26Column {
                get {
                    return this.columnDefine26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define27Column {
                get {
                    return this.columnDefine27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define28Column {
                get {
                    return this.columnDefine28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define29Column {
                get {
                    return this.columnDefine29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define30Column {
                get {
                    return this.columnDefine30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define31Column {
                get {
                    return this.columnDefine31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define32Column {
                get {
                    return this.columnDefine32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define33Column {
                get {
                    return this.columnDefine33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define34Column {
                get {
                    return this.columnDefine34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define35Column {
                get {
                    return this.columnDefine35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define36Column {
                get {
                    return this.columnDefine36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define37Column {
                get {
                    return this.columnDefine37;
                }
            }
            
            /// <summary>
            /// StartDate is at index 42 and DueDate at 43, both DateTime without defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DueDateColumn {
                get {
                    return this.columnDueDate;
                }
            }
            
            /// <summary>
            /// OpScheduleType is a byte column at index 44 with default 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn OpScheduleTypeColumn {
                get {
                    return this.columnOpScheduleType;
                }
            }
            
            /// <summary>
            /// WIPType is a byte column at index 45 with default 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn WIPTypeColumn {
                get {
                    return this.columnWIPType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SupplyWhCodeColumn {
                get {
                    return this.columnSupplyWhCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DemandIdColumn {
                get {
                    return this.columnDemandId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PlanCodeColumn {
                get {
                    return this.columnPlanCode;
                }
            }
            
            /// <summary>
            /// MpsUfts is the last column, a string at index 51.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn MpsUftsColumn {
                get {
                    return this.columnMpsUfts;
                }
            }
            
            /// <summary>
            /// Same as Rows.Count, including rows marked Deleted and not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Indexes Rows and casts to MOrderDetailsRow; rows created through this table's NewRow
            /// are of that type because of NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow this[int index] {
                get {
                    return ((MOrderDetailsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed events raised from the OnRow overrides below after the matching base DataTable
            /// events, with the row cast to MOrderDetailsRow.
            /// </summary>
            public event MOrderDetailsRowChangeEventHandler MOrderDetailsRowChanging;
            
            public event MOrderDetailsRowChangeEventHandler MOrderDetailsRowChanged;
            
            public event MOrderDetailsRowChangeEventHandler MOrderDetailsRowDeleting;
            
            public event MOrderDetailsRowChangeEventHandler MOrderDetailsRowDeleted;
            
            /// <summary>
            /// Adds a row built by NewMOrderDetailsRow; Rows.Add throws if the row already belongs
            /// to a table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMOrderDetailsRow(MOrderDetailsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Parameters map by position onto the 52 columns in InitClass order: SortSeq at index
            /// 0, Qty at 2, SoType at 8, Free1 at 16, Define22 at 26, StartDate at 42, WIPType at
            /// 45 and MpsUfts at 51. Each value-type argument replaces its column's default, so
            /// WIPType takes the argument rather than 5; start from NewMOrderDetailsRow to keep
            /// defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow AddMOrderDetailsRow(int SortSeq, string MoTypeCode, decimal Qty, string AuxUnitCode, decimal ChangeRate, string MoLotCode, string WhCode, string MDeptCode, byte SoType, string SoCode, int SoSeq, int BomVersion, string BomIdentCode, int RoutingVersion, string RoutingIdentCode, string InvCode, string Free1, string Free2, string Free3, string Free4, string Free5, string Free6, string Free7, string Free8, string Free9, string Free10, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, System.DateTime StartDate, System.DateTime DueDate, byte OpScheduleType, byte WIPType, string SupplyWhCode, string ReasonCode, string Remark, int DemandId, string PlanCode, string MpsUfts) {
                // NewRow fills the defaults first; the ItemArray assignment below then writes over
                // them.
                MOrderDetailsRow rowMOrderDetailsRow = ((MOrderDetailsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SortSeq,
                        MoTypeCode,
                        Qty,
                        AuxUnitCode,
                        ChangeRate,
                        MoLotCode,
                        WhCode,
                        MDeptCode,
                        SoType,
                        SoCode,
                        SoSeq,
                        BomVersion,
                        BomIdentCode,
                        RoutingVersion,
                        RoutingIdentCode,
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
                        StartDate,
                        DueDate,
                        OpScheduleType,
                        WIPType,
                        SupplyWhCode,
                        ReasonCode,
                        Remark,
                        DemandId,
                        PlanCode,
                        MpsUfts};
                // All 52 values are written in one assignment before the row is added; a reordered
                // parameter list here would put values into the wrong columns or fail the type
                // conversion.
                rowMOrderDetailsRow.ItemArray = columnValuesArray;
                // Adding raises RowChanging and RowChanged with the Add action, and so
                // MOrderDetailsRowChanging and MOrderDetailsRowChanged.
                this.Rows.Add(rowMOrderDetailsRow);
                return rowMOrderDetailsRow;
            }
            
            /// <summary>
            /// Enumerates Rows; the items are MOrderDetailsRow instances typed as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone builds the copy through CreateInstance and copies columns and defaults
            /// without rows; InitVars then binds the copy's fields to its own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                MOrderDetailsDataTable cln = ((MOrderDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base class create MOrderDetailsDataTable instances, so clones keep the
            /// typed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new MOrderDetailsDataTable();
            }
            
            /// <summary>
            /// Rebinds all 52 fields by column name; a column missing from Columns leaves its field
            /// null and its typed row property unusable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnMoTypeCode = base.Columns["MoTypeCode"];
                this.columnQty = base.Columns["Qty"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnMoLotCode = base.Columns["MoLotCode"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnMDeptCode = base.Columns["MDeptCode"];
                this.columnSoType = base.Columns["SoType"];
                this.columnSoCode = base.Columns["SoCode"];
                this.columnSoSeq = base.Columns["SoSeq"];
                this.columnBomVersion = base.Columns["BomVersion"];
                this.columnBomIdentCode = base.Columns["BomIdentCode"];
                this.columnRoutingVersion = base.Columns["RoutingVersion"];
                this.columnRoutingIdentCode = base.Columns["RoutingIdentCode"];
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
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnOpScheduleType = base.Columns["OpScheduleType"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnSupplyWhCode = base.Columns["SupplyWhCode"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnRemark = base.Columns["Remark"];
                this.columnDemandId = base.Columns["DemandId"];
                this.columnPlanCode = base.Columns["PlanCode"];
                this.columnMpsUfts = base.Columns["MpsUfts"];
            }
            
            /// <summary>
            /// Creates the 52 columns in the order AddMOrderDetailsRow relies on, then assigns the
            /// defaults. Default values are set after all columns exist and apply to rows created
            /// from then on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // SortSeq comes first; the AddMOrderDetailsRow parameter list follows this same
                // order down to MpsUfts.
                this.columnSortSeq = new DataColumn("SortSeq", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnMoTypeCode = new DataColumn("MoTypeCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoTypeCode);
                // Qty is decimal, matching the decimal parameter of AddMOrderDetailsRow and the
                // decimal row property.
                this.columnQty = new DataColumn("Qty", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnAuxUnitCode = new DataColumn("AuxUnitCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new DataColumn("ChangeRate", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnMoLotCode = new DataColumn("MoLotCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoLotCode);
                this.columnWhCode = new DataColumn("WhCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnMDeptCode = new DataColumn("MDeptCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMDeptCode);
                // SoType is a byte column; its row property takes and returns byte.
                this.columnSoType = new DataColumn("SoType", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoType);
                this.columnSoCode = new DataColumn("SoCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoCode);
                this.columnSoSeq = new DataColumn("SoSeq", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoSeq);
                this.columnBomVersion = new DataColumn("BomVersion", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomVersion);
                this.columnBomIdentCode = new DataColumn("BomIdentCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomIdentCode);
                this.columnRoutingVersion = new DataColumn("RoutingVersion", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoutingVersion);
                this.columnRoutingIdentCode = new DataColumn("RoutingIdentCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoutingIdentCode);
                this.columnInvCode = new DataColumn("InvCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                // Free1 to Free10 are created as plain string columns; their empty-string defaults
                // are set further down.
                this.columnFree1 = new DataColumn("Free1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree1);
                this.columnFree2 = new DataColumn("Free2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree2);
                this.columnFree3 = new DataColumn("Free3", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree3);
                this.columnFree4 = new DataColumn("Free4", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree4);
                this.columnFree5 = new DataColumn("Free5", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree5);
                this.columnFree6 = new DataColumn("Free6", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree6);
                this.columnFree7 = new DataColumn("Free7", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree7);
                this.columnFree8 = new DataColumn("Free8", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree8);
                this.columnFree9 = new DataColumn("Free9", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree9);
                this.columnFree10 = new DataColumn("Free10", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree10);
                this.columnDefine22 = new DataColumn("Define22", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new DataColumn("Define23", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new DataColumn("Define24", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new DataColumn("Define25", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                // Define26 and Define27 are the double columns among Define22 to Define37.
                this.columnDefine26 = new DataColumn("Define26", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine26);
                this.columnDefine27 = new DataColumn("Define27", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine27);
                this.columnDefine28 = new DataColumn("Define28", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine28);
                this.columnDefine29 = new DataColumn("Define29", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine29);
                this.columnDefine30 = new DataColumn("Define30", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine30);
                this.columnDefine31 = new DataColumn("Define31", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine31);
                this.columnDefine32 = new DataColumn("Define32", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine32);
                this.columnDefine33 = new DataColumn("Define33", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine33);
                this.columnDefine34 = new DataColumn("Define34", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine34);
                this.columnDefine35 = new DataColumn("Define35", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine35);
                // Define36 and Define37 are DateTime; StartDate and DueDate follow as the other
                // two DateTime columns.
                this.columnDefine36 = new DataColumn("Define36", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new DataColumn("Define37", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnStartDate = new DataColumn("StartDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new DataColumn("DueDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                // OpScheduleType and WIPType are byte columns; their defaults are assigned below.
                this.columnOpScheduleType = new DataColumn("OpScheduleType", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpScheduleType);
                this.columnWIPType = new DataColumn("WIPType", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                this.columnSupplyWhCode = new DataColumn("SupplyWhCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplyWhCode);
                this.columnReasonCode = new DataColumn("ReasonCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnRemark = new DataColumn("Remark", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnDemandId = new DataColumn("DemandId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandId);
                this.columnPlanCode = new DataColumn("PlanCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanCode);
                this.columnMpsUfts = new DataColumn("MpsUfts", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMpsUfts);
                // Example of the defaults: a fresh NewMOrderDetailsRow reads SortSeq 0, Qty 0,
                // WIPType 5 and Free1 as an empty string, while reading StartDate throws
                // StrongTypingException because it has no default.
                this.columnSortSeq.DefaultValue = ((int)(0));
                // Parsing the text 0 yields decimal zero in any culture, the same value as a
                // literal zero.
                this.columnQty.DefaultValue = System.Decimal.Parse("0", global::System.Globalization.CultureInfo.CurrentCulture);
                // The default is cast to byte so it has the column's type.
                this.columnSoType.DefaultValue = ((byte)(0));
                // An empty-string default means IsFree1Null() returns false on a new row; the same
                // holds for Free2 to Free10.
                this.columnFree1.DefaultValue = "";
                this.columnFree2.DefaultValue = "";
                this.columnFree3.DefaultValue = "";
                this.columnFree4.DefaultValue = "";
                this.columnFree5.DefaultValue = "";
                this.columnFree6.DefaultValue = "";
                this.columnFree7.DefaultValue = "";
                this.columnFree8.DefaultValue = "";
                this.columnFree9.DefaultValue = "";
                this.columnFree10.DefaultValue = "";
                // OpScheduleType defaults to 1 and WIPType to 5, each stored as a byte to match
                // its column.
                this.columnOpScheduleType.DefaultValue = ((byte)(1));
                this.columnWIPType.DefaultValue = ((byte)(5));
                // DemandId defaults to 0 as an int.
                this.columnDemandId.DefaultValue = ((int)(0));
            }
            
            /// <summary>
            /// Returns a detached MOrderDetailsRow with the 16 defaults already in place and the
            /// other columns DBNull; set values, then pass it to AddMOrderDetailsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow NewMOrderDetailsRow() {
                return ((MOrderDetailsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Hook that makes each row created by NewRow a MOrderDetailsRow, which caches this
            /// table in its constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MOrderDetailsRow(builder);
            }
            
            /// <summary>
            /// Gives the base class the row type for the arrays it creates, so returned row arrays
            /// hold MOrderDetailsRow elements.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MOrderDetailsRow);
            }
            
            /// <summary>
            /// Base RowChanged handlers run first, then MOrderDetailsRowChanged if anything
            /// subscribed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MOrderDetailsRowChanged != null)) {
                    this.MOrderDetailsRowChanged(this, new MOrderDetailsRowChangeEvent(((MOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// The typed changing event runs after the base handlers; an exception from one of
            /// those stops the change before it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MOrderDetailsRowChanging != null)) {
                    this.MOrderDetailsRowChanging(this, new MOrderDetailsRowChangeEvent(((MOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after the row is marked deleted; its current values can no longer be read
            /// through the typed properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MOrderDetailsRowDeleted != null)) {
                    this.MOrderDetailsRowDeleted(this, new MOrderDetailsRowChangeEvent(((MOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the row is marked deleted, so handlers can still read its values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MOrderDetailsRowDeleting != null)) {
                    this.MOrderDetailsRowDeleting(this, new MOrderDetailsRowChangeEvent(((MOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes and detaches the row at once, leaving no Deleted row behind;
            /// row.Delete() keeps it marked Deleted in the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMOrderDetailsRow(MOrderDetailsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for this table type, built the same way as
            /// OrderDataTable.GetTypedTableSchema except that the tableTypeName attribute names
            /// MOrderDetailsDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A full MoAutoSaveDs is built only for its namespace and schema.
                MoAutoSaveDs ds = new MoAutoSaveDs();
                // Optional, repeatable wildcard for an inline schema; Lax processing validates
                // only known elements.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Required diffgram element, one occurrence by default.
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
                // Fixed to this class name so the XML names which typed table it describes.
                attribute2.FixedValue = "MOrderDetailsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // Schema of a fresh instance, so it reflects InitClass rather than any loaded
                // data.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // A registered schema for the same namespace that passes the byte comparison makes
                // the method return without adding.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        // Each registered schema for the namespace is written into the reused s2,
                        // which SetLength empties first.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The empty loop body leaves the reading to the condition; it
                                // stops at the first differing byte pair or at the end of s1.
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
                        // Closes both streams on every exit from the try, including the early
                        // return.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Adds the dataset schema when nothing registered for the namespace passed the
                // comparison.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderRow : DataRow {
            
            /// <summary>
            /// OrderRow is the typed row for Order. Each property reads or writes through the
            /// column object cached by the table, so it depends on the table's column fields being
            /// bound; the table reference itself is taken once in the constructor.
            /// </summary>
            private OrderDataTable tableOrder;

            /// <summary>
            /// Rows come from the table's NewRowFromBuilder; the builder already ties the row to
            /// its table, so this.Table is the OrderDataTable that created it and the cast holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrder = ((OrderDataTable)(this.Table));
            }
            
            /// <summary>
            /// The getter casts the stored value; a DBNull value makes the cast fail and is
            /// rethrown as StrongTypingException with a message naming table and column, so call
            /// IsMoCodeNull first when the value may be missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoCode {
                get {
                    // Only InvalidCastException is translated; other DataRow errors, such as
                    // reading a row that is marked deleted, pass through unchanged.
                    try {
                        return ((string)(this[this.tableOrder.MoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“MoCode”的值为 DBNull。", e);
                    }
                }
                // Stores through the DataRow indexer; while the row is in the table this raises
                // RowChanging and RowChanged, and so the typed OrderRowChanging and
                // OrderRowChanged.
                set {
                    this[this.tableOrder.MoCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Same pattern as MoCode for a string column: DBNull on read becomes
            /// StrongTypingException, and IsDefine1Null tests first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define3Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a value type, so a missing value cannot be returned as null; DBNull ends
            /// in StrongTypingException, and IsDefine4Null is the way to test first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define4Column] = value;
                }
            }
            
            /// <summary>
            /// int column with no default: a new row throws here on read; after Define5 is set to 3
            /// it reads 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tableOrder.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define5Column] = value;
                }
            }
            
            /// <summary>
            /// Define6 is the second DateTime column and behaves like Define4.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define6Column] = value;
                }
            }
            
            /// <summary>
            /// double column with no default; a new row throws StrongTypingException here until a
            /// value is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tableOrder.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define14Column] = value;
                }
            }
            
            /// <summary>
            /// Define15 is the second int column, without a default like Define5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tableOrder.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define15Column] = value;
                }
            }
            
            /// <summary>
            /// Define16 is the second double column, without a default like Define7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tableOrder.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“Order”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrder.Define16Column] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull tests the current value for DBNull without casting, so it never
            /// throws for a null value; use it before the typed getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoCodeNull() {
                return this.IsNull(this.tableOrder.MoCodeColumn);
            }
            
            /// <summary>
            /// Stores DBNull; for string columns this is how to mark the value as missing rather
            /// than empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoCodeNull() {
                this[this.tableOrder.MoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableOrder.Define1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tableOrder.Define1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableOrder.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableOrder.Define2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tableOrder.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableOrder.Define3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A new Order row returns true here because Define4 has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tableOrder.Define4Column);
            }
            
            /// <summary>
            /// The only way to clear Define4, since the typed setter takes a non-null DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tableOrder.Define4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tableOrder.Define5Column);
            }
            
            /// <summary>
            /// Clears the int column Define5; afterwards the Define5 getter throws until a value is
            /// set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableOrder.Define5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tableOrder.Define6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableOrder.Define6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tableOrder.Define7Column);
            }
            
            /// <summary>
            /// Clears the double column Define7 in the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableOrder.Define7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableOrder.Define8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tableOrder.Define8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableOrder.Define9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableOrder.Define9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableOrder.Define10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tableOrder.Define10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableOrder.Define11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableOrder.Define11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableOrder.Define12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableOrder.Define12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableOrder.Define13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableOrder.Define13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableOrder.Define14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableOrder.Define14Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tableOrder.Define15Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableOrder.Define15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tableOrder.Define16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tableOrder.Define16Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MOrderDetailsRow : DataRow {
            
            /// <summary>
            /// MOrderDetailsRow is the typed row for MOrderDetails. Properties index by the column
            /// objects cached in the table; columns with defaults read without errors on a new row,
            /// and the rest throw StrongTypingException until set.
            /// </summary>
            private MOrderDetailsDataTable tableMOrderDetails;
            
            /// <summary>
            /// The builder ties the row to the MOrderDetailsDataTable that created it, so the cast
            /// of this.Table holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MOrderDetailsRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableMOrderDetails = ((MOrderDetailsDataTable)(this.Table));
            }
            
            /// <summary>
            /// A new row reads 0 here because of the column default; the getter throws only after
            /// SetSortSeqNull or when loaded data holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    // Only InvalidCastException is translated; other DataRow errors, such as
                    // reading a row marked deleted, pass through.
                    try {
                        return ((int)(this[this.tableMOrderDetails.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                // Stores through the DataRow indexer, raising the row change events while the row
                // is in the table.
                set {
                    this[this.tableMOrderDetails.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoTypeCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.MoTypeCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“MoTypeCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MoTypeCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// decimal column with default zero, so a new row reads 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tableMOrderDetails.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// No default, unlike Qty: a new row throws StrongTypingException here until a value is
            /// set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tableMOrderDetails.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MoLotCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.WhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDeptCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.MDeptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“MDeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MDeptCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// byte column with default 0; assigning an int value needs a cast because the setter
            /// takes byte.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SoType {
                get {
                    try {
                        return ((byte)(this[this.tableMOrderDetails.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SoCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// int column without a default, unlike SortSeq and DemandId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomVersion {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.BomVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“BomVersion”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.BomVersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BomIdentCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.BomIdentCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“BomIdentCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.BomIdentCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RoutingVersion {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.RoutingVersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“RoutingVersion”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.RoutingVersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RoutingIdentCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.RoutingIdentCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“RoutingIdentCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.RoutingIdentCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.InvCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads an empty string on a new row because of the default; it throws only after
            /// SetFree1Null or when loaded data holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Free10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// double column without a default; Define27 behaves the same.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableMOrderDetails.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableMOrderDetails.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// int column without a default; Define35 behaves the same.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime without a default: a new row throws here until StartDate is set;
            /// IsStartDateNull tests first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“StartDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.StartDateColumn] = value;
                }
            }
            
            /// <summary>
            /// DueDate behaves like StartDate; nothing in this class relates the two dates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“DueDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.DueDateColumn] = value;
                }
            }
            
            /// <summary>
            /// byte column with default 1, so a new row reads 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpScheduleType {
                get {
                    try {
                        return ((byte)(this[this.tableMOrderDetails.OpScheduleTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“OpScheduleType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.OpScheduleTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// byte column with default 5, so a new row reads 5; AddMOrderDetailsRow replaces it
            /// with its argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType {
                get {
                    try {
                        return ((byte)(this[this.tableMOrderDetails.WIPTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.WIPTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplyWhCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.SupplyWhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“SupplyWhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.SupplyWhCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// int column with default 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandId {
                get {
                    try {
                        return ((int)(this[this.tableMOrderDetails.DemandIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“DemandId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.DemandIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanCode {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.PlanCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“PlanCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.PlanCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// string column without a default; like the other non-Free strings it throws on a new
            /// row until set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MpsUfts {
                get {
                    try {
                        return ((string)(this[this.tableMOrderDetails.MpsUftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("表“MOrderDetails”中列“MpsUfts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMOrderDetails.MpsUftsColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests for DBNull without casting; false on a new row because SortSeq defaults to 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableMOrderDetails.SortSeqColumn);
            }
            
            /// <summary>
            /// Stores DBNull over the default; afterwards the SortSeq getter throws until a value
            /// is set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableMOrderDetails.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoTypeCodeNull() {
                return this.IsNull(this.tableMOrderDetails.MoTypeCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoTypeCodeNull() {
                this[this.tableMOrderDetails.MoTypeCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on a new row because Qty defaults to zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableMOrderDetails.QtyColumn);
            }
            
            /// <summary>
            /// The only way to clear Qty, since the typed setter takes a non-null decimal.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableMOrderDetails.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableMOrderDetails.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableMOrderDetails.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True on a new row because ChangeRate has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableMOrderDetails.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableMOrderDetails.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoLotCodeNull() {
                return this.IsNull(this.tableMOrderDetails.MoLotCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoLotCodeNull() {
                this[this.tableMOrderDetails.MoLotCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tableMOrderDetails.WhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tableMOrderDetails.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDeptCodeNull() {
                return this.IsNull(this.tableMOrderDetails.MDeptCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDeptCodeNull() {
                this[this.tableMOrderDetails.MDeptCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tableMOrderDetails.SoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tableMOrderDetails.SoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tableMOrderDetails.SoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tableMOrderDetails.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tableMOrderDetails.SoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tableMOrderDetails.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomVersionNull() {
                return this.IsNull(this.tableMOrderDetails.BomVersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomVersionNull() {
                this[this.tableMOrderDetails.BomVersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIdentCodeNull() {
                return this.IsNull(this.tableMOrderDetails.BomIdentCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIdentCodeNull() {
                this[this.tableMOrderDetails.BomIdentCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRoutingVersionNull() {
                return this.IsNull(this.tableMOrderDetails.RoutingVersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRoutingVersionNull() {
                this[this.tableMOrderDetails.RoutingVersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRoutingIdentCodeNull() {
                return this.IsNull(this.tableMOrderDetails.RoutingIdentCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRoutingIdentCodeNull() {
                this[this.tableMOrderDetails.RoutingIdentCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableMOrderDetails.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableMOrderDetails.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on a new row because Free1 defaults to an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tableMOrderDetails.Free1Column);
            }
            
            /// <summary>
            /// Replaces the empty-string default with DBNull, which the Free1 getter then reports
            /// as StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tableMOrderDetails.Free1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tableMOrderDetails.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tableMOrderDetails.Free2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tableMOrderDetails.Free3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tableMOrderDetails.Free3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tableMOrderDetails.Free4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tableMOrderDetails.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tableMOrderDetails.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tableMOrderDetails.Free5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tableMOrderDetails.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tableMOrderDetails.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tableMOrderDetails.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tableMOrderDetails.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tableMOrderDetails.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tableMOrderDetails.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tableMOrderDetails.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tableMOrderDetails.Free9Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tableMOrderDetails.Free10Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tableMOrderDetails.Free10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableMOrderDetails.Define22Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableMOrderDetails.Define22Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableMOrderDetails.Define23Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableMOrderDetails.Define23Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableMOrderDetails.Define24Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableMOrderDetails.Define24Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableMOrderDetails.Define25Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableMOrderDetails.Define25Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableMOrderDetails.Define26Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableMOrderDetails.Define26Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableMOrderDetails.Define27Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableMOrderDetails.Define27Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableMOrderDetails.Define28Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableMOrderDetails.Define28Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableMOrderDetails.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableMOrderDetails.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableMOrderDetails.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableMOrderDetails.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableMOrderDetails.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableMOrderDetails.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableMOrderDetails.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableMOrderDetails.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableMOrderDetails.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableMOrderDetails.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableMOrderDetails.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableMOrderDetails.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableMOrderDetails.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableMOrderDetails.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableMOrderDetails.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableMOrderDetails.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableMOrderDetails.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableMOrderDetails.Define37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True on a new row because StartDate has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tableMOrderDetails.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tableMOrderDetails.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tableMOrderDetails.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tableMOrderDetails.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on a new row because OpScheduleType defaults to 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpScheduleTypeNull() {
                return this.IsNull(this.tableMOrderDetails.OpScheduleTypeColumn);
            }
            
            /// <summary>
            /// Clears the byte column; afterwards the OpScheduleType getter throws until a value is
            /// set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpScheduleTypeNull() {
                this[this.tableMOrderDetails.OpScheduleTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on a new row because WIPType defaults to 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tableMOrderDetails.WIPTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                this[this.tableMOrderDetails.WIPTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplyWhCodeNull() {
                return this.IsNull(this.tableMOrderDetails.SupplyWhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplyWhCodeNull() {
                this[this.tableMOrderDetails.SupplyWhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableMOrderDetails.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tableMOrderDetails.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableMOrderDetails.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableMOrderDetails.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on a new row because DemandId defaults to 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandIdNull() {
                return this.IsNull(this.tableMOrderDetails.DemandIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandIdNull() {
                this[this.tableMOrderDetails.DemandIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanCodeNull() {
                return this.IsNull(this.tableMOrderDetails.PlanCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanCodeNull() {
                this[this.tableMOrderDetails.PlanCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMpsUftsNull() {
                return this.IsNull(this.tableMOrderDetails.MpsUftsColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the last column, MpsUfts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMpsUftsNull() {
                this[this.tableMOrderDetails.MpsUftsColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Signature of the four typed Order events; the table passes itself as sender.
        /// </summary>
        public delegate void OrderRowChangeEventHandler(object sender, OrderRowChangeEvent e);
        
        /// <summary>
        /// Signature of the four typed MOrderDetails events; the table passes itself as sender.
        /// </summary>
        public delegate void MOrderDetailsRowChangeEventHandler(object sender, MOrderDetailsRowChangeEvent e);
        
        /// <summary>
        /// Event data for the Order events: the affected row already cast to OrderRow and the
        /// DataRowAction taken from the base event, both fixed at construction.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Set once in the constructor and exposed read-only through Row.
            /// </summary>
            private OrderRow eventRow;
            
            /// <summary>
            /// The action copied from the base DataRowChangeEventArgs, exposed read-only through
            /// Action.
            /// </summary>
            private DataRowAction eventAction;
            
            /// <summary>
            /// Built by the OnRow overrides in OrderDataTable for each event raised.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRowChangeEvent(OrderRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row the event is about; in deleted events its current values can no longer be
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The same action the base event reported, such as Add, Change or Delete.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Event data for the MOrderDetails events, holding the row cast to MOrderDetailsRow and
        /// the action; neither can change after construction.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MOrderDetailsRowChangeEvent : global::System.EventArgs {
            
            private MOrderDetailsRow eventRow;
            
            private DataRowAction eventAction;
            
            /// <summary>
            /// Built by the OnRow overrides in MOrderDetailsDataTable for each event raised.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRowChangeEvent(MOrderDetailsRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row the event is about; in deleted events its current values can no longer be
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The action reported by the base event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
