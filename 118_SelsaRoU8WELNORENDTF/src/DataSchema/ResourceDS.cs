/*
 * Keeps resource data in memory as two linked tables: Header rows keyed by a unique, non-null
 * integer ID, and Body rows keyed by WcResId whose own ID column points at a Header row through a
 * foreign key and relation both named HeaderBody, with deletes and ID changes cascading from
 * Header to Body. The dataset caches its tables and that relation in fields, and InitVars must
 * re-read them by name whenever the schema is rebuilt by cloning, deserializing, reading XML or
 * removing a table. Typed rows wrap column access and turn DBNull in nullable columns into
 * StrongTypingException. Static schema providers publish the layout for XML serialization and
 * register the dataset schema in a schema set.
 */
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
    [global::System.Xml.Serialization.XmlRootAttribute("ResourceDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class ResourceDS : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the table named Header. InitClass sets it when building a new schema
        /// and InitVars re-reads it by name, so it is null whenever no table of that name is
        /// present, for example after SchemaChanged reacts to the table's removal.
        /// </summary>
        private HeaderDataTable tableHeader;
        
        /// <summary>
        /// Cached reference to the Body table, kept in step with base.Tables the same way as
        /// tableHeader. Body's ID column is the child side of the HeaderBody link.
        /// </summary>
        private BodyDataTable tableBody;

        /// <summary>
        /// The HeaderBody relation between Header.ID and Body.ID. InitVars looks it up by name in
        /// Relations, so renaming the relation in InitClass without changing that lookup would
        /// leave this field null after the next InitVars.
        /// </summary>
        private global::System.Data.DataRelation relationHeaderBody;

        /// <summary>
        /// Backing store for the SchemaSerializationMode override. Every instance starts at
        /// IncludeSchema, and InitClass sets the same value again; Clone copies it onto the clone.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds an empty dataset with both typed tables, the HeaderBody foreign key and the
        /// relation. InitClass runs between BeginInit and EndInit, and the SchemaChanged handler is
        /// attached only after InitClass returns, so only later changes to Tables or Relations
        /// reach it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ResourceDS() {
            this.BeginInit();
            this.InitClass();
            // One handler instance serves both collections. It acts only on removals, where the
            // cached table and relation fields could otherwise keep pointing at objects that are
            // no longer part of this dataset.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        /// <summary>
        /// Deserialization constructor. The base call passes false for constructing the schema, so
        /// this constructor restores it itself by one of two paths, depending on whether the
        /// payload is binary or carries an XML schema string, and hooks SchemaChanged at the end of
        /// each path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected ResourceDS(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // For a binary payload only the cached dataset fields are rebound, with
            // InitVars(false) skipping the tables' own InitVars; the typed tables' serialization
            // constructors call InitVars for their column fields themselves.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // For any other payload the schema travels as an XML string stored under the key
            // XmlSchema, and both branches below parse it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is parsed into a throwaway plain DataSet rather than
            // into this one, so that each known table can be recreated as its typed class before
            // its columns, constraints and relations arrive through Merge.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // Only tables whose names match are wrapped. The copy constructor carries over
                // name, prefix, capacity and any case, locale or namespace setting that differs
                // from its dataset, but no columns. An absent table is skipped, and its cached
                // field stays null after InitVars.
                if ((ds.Tables["Header"] != null)) {
                    base.Tables.Add(new HeaderDataTable(ds.Tables["Header"]));
                }
                if ((ds.Tables["Body"] != null)) {
                    base.Tables.Add(new BodyDataTable(ds.Tables["Body"]));
                }
                // Dataset-level settings are copied from the parsed schema before Merge runs, so
                // the merge happens under the same name, namespace, case sensitivity, locale and
                // constraint enforcement as the parsed schema.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add fills the empty
                // typed tables with the parsed columns, constraints and relations. InitVars then
                // caches the typed tables, their columns and the HeaderBody relation, which exist
                // only after this merge.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an embedded schema mode, the schema string is read straight into this
                // dataset.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is restored only after the schema exists on either path, since the values
            // need columns to land in.
            this.GetSerializationData(info, context);
            // The handler is attached only once schema and data have been restored, so only
            // removals made after construction re-run InitVars.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Typed access to the Header table. It returns the cached field rather than looking the
        /// name up, so it reflects the last InitClass or InitVars and is null if no Header table
        /// was restored. It is hidden from the property browser but persisted as content by the
        /// designer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public HeaderDataTable Header {
            get {
                return this.tableHeader;
            }
        }

        /// <summary>
        /// Typed access to the Body table, cached the same way as Header and null under the same
        /// conditions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public BodyDataTable Body {
            get {
                return this.tableBody;
            }
        }

        /// <summary>
        /// Returns and stores the backing field without any check. Clone copies the value onto the
        /// clone, and InitClass sets it to IncludeSchema for every new instance.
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
        /// Hides the base Tables only to mark it hidden from designer serialization. It returns the
        /// same collection, so adding or removing tables through it still fires SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same as Tables, for the relation collection. Removing HeaderBody through it makes
        /// SchemaChanged re-run InitVars, which then leaves relationHeaderBody null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Override the base DataSet calls on a derived instance to have it build its schema. It
        /// repeats InitClass inside BeginInit and EndInit but, unlike the public constructor,
        /// attaches no SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Clone copies the schema but no rows. InitVars runs on the clone so its cached table,
        /// column and relation fields are read from the clone's own collections by name. The
        /// serialization mode is copied because it lives in a plain field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            ResourceDS cln = ((ResourceDS)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false tells the designer not to persist Tables, since InitClass rebuilds them
        /// whenever an instance is constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same for Relations: HeaderBody is recreated by InitClass, so the designer is told not to
        /// persist it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads the dataset from an XmlReader when it is deserialized through IXmlSerializable.
        /// The mode is detected from the incoming XML, not from this instance's
        /// SchemaSerializationMode property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset empties this dataset so the tables built below are the only ones present.
                // Without it, adding a second table named Header or Body next to the ones the
                // constructor created would throw a duplicate-name exception.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // The whole document, schema and data, is read into a plain DataSet. The typed
                // tables are then built from it as in the deserialization constructor, and Merge
                // brings both columns and rows across.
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
                // Without an embedded schema the XML is read into the typed schema this instance
                // already has, and InitVars re-syncs the cached fields afterwards.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces this dataset's XSD as an XmlSchema object by writing it to memory and parsing
        /// it back. GetTypedDataSetSchema and both GetTypedTableSchema methods call it on a fresh
        /// ResourceDS.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8 and omit the encoding attribute.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The writer leaves the stream positioned at its end. Rewinding to 0 is needed, or
            // XmlSchema.Read would start reading past the written schema.
            stream.Position = 0;
            // With a null validation handler, errors in the schema text are raised as exceptions
            // instead of being reported to a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true): rebinds the cached tables and relation and also has each
        /// present table re-read its column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Reads the two tables and the relation by name and stores them in the cached fields. A
        /// name that is absent yields null, because the collections' string indexers return null
        /// for unknown names, and the null checks keep a missing table from being asked to re-read
        /// its columns. Passing false skips the per-column refresh.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The cast throws InvalidCastException if a table named Header exists but is not a
            // HeaderDataTable.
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
            // The relation is read whatever initTable is, and it is null if HeaderBody has been
            // removed.
            this.relationHeaderBody = this.Relations["HeaderBody"];
        }
        
        /// <summary>
        /// Builds the fixed schema for a new instance. Order matters: both tables are added to the
        /// dataset before the foreign key is created, because a ForeignKeyConstraint between two
        /// tables requires them to belong to the same DataSet, and the constraint exists before the
        /// relation that links the same columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // The dataset name and empty prefix are what WriteXml and WriteXmlSchema use for the
            // root element and schema.
            this.DataSetName = "ResourceDS";
            this.Prefix = "";
            // The locale is fixed to the zh-CN culture, which governs culture-sensitive string
            // comparison in the tables, for example in Select filters and sorts on the string
            // columns.
            this.Locale = new System.Globalization.CultureInfo("zh-CN");
            // With EnforceConstraints true, unique and foreign-key rules are checked as rows are
            // added or changed, so a duplicate Header ID or a Body ID with no matching Header
            // throws at once.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table builds its own columns and primary key in its constructor, so both ID
            // columns exist by the time the foreign key below is created.
            this.tableHeader = new HeaderDataTable();
            base.Tables.Add(this.tableHeader);
            this.tableBody = new BodyDataTable();
            base.Tables.Add(this.tableBody);
            global::System.Data.ForeignKeyConstraint fkc;
            // HeaderBody makes Body.ID refer to Header.ID. The parent column must be unique, which
            // the primary key on Header.ID guarantees. A Body row may still hold DBNull in ID, and
            // the constraint does not check null values.
            fkc = new global::System.Data.ForeignKeyConstraint("HeaderBody", new global::System.Data.DataColumn[] {
                        this.tableHeader.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBody.IDColumn});
            // The foreign key is added to the child table's constraint collection, which is where
            // the base class expects a ForeignKeyConstraint; its rules are set right after.
            this.tableBody.Constraints.Add(fkc);
            // AcceptRejectRule None means AcceptChanges or RejectChanges on a Header row does not
            // cascade to its Body rows.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Cascade rules: deleting Header row 7 also deletes every Body row whose ID is 7, and
            // changing that Header's ID from 7 to 8 rewrites those Body rows' ID to 8.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The relation is created with createConstraints false because the foreign key above
            // already holds the rules. The relation supplies navigation for GetBodyRows and
            // BodyRow.HeaderRow.
            this.relationHeaderBody = new global::System.Data.DataRelation("HeaderBody", new global::System.Data.DataColumn[] {
                        this.tableHeader.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableBody.IDColumn}, false);
            // Added through the Relations property, which returns base.Relations, so this is the
            // same collection InitVars reads the relation back from.
            this.Relations.Add(this.relationHeaderBody);
        }
        
        /// <summary>
        /// Designer hook, found by naming convention, for the Header property; false keeps the
        /// table's contents from being persisted separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeHeader() {
            return false;
        }
        
        /// <summary>
        /// Designer hook for the Body property, returning false for the same reason as
        /// ShouldSerializeHeader.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeBody() {
            return false;
        }
        
        /// <summary>
        /// Runs on any change to Tables or Relations but acts only on removals, re-running the full
        /// InitVars so cached fields drop tables or relations that are no longer present. Additions
        /// are ignored, so a table added later is picked up only by the next InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named by XmlSchemaProvider on the class: XmlSerializer calls it to learn
        /// the XML type for ResourceDS. The returned type is a sequence holding one xs:any, and the
        /// full dataset schema is added to the supplied set unless the comparison below finds it
        /// there already.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A fresh instance is built only to obtain the namespace and the schema produced by
            // GetSchemaSerializable.
            ResourceDS ds = new ResourceDS();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The xs:any is bound to the dataset's namespace, so the content allowed is any
            // element from that namespace.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            // The schema compared and added comes from the fresh instance, so it reflects
            // InitClass's schema rather than changes made to other instances at run time.
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // If the set already holds schemas for this target namespace, each is written out and
            // compared with the dataset's schema before deciding whether to add it.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    // s1 holds the dataset's schema bytes, written once. s2 is truncated and
                    // refilled for each candidate, so bytes from a longer previous candidate
                    // cannot remain.
                    dsSchema.Write(s1);
                    // Schemas(namespace) yields every schema in the set with that target
                    // namespace, and the enumerator is driven by hand.
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Only candidates of equal byte length are scanned; a different length
                        // moves straight on to the next candidate.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // The loop reads one byte from each stream while s1 still has bytes
                            // and the two bytes read agree. For two equal three-byte streams s1's
                            // position goes 1, 2, 3, the loop stops because Position equals
                            // Length, and the check below returns.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // Reaching the end of s1 counts as a match, and returning here leaves
                            // the set unchanged, so the dataset schema is not added a second time.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // The finally block closes both buffers whether the method returns from inside
                    // the loop or falls through to the add.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when the namespace was not in the set or no candidate matched; the dataset
            // schema is added before the type is returned.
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
            
            /// <summary>
            /// Column fields are set by InitClass when the table is built and re-read by name in
            /// InitVars. The Column getters and the typed row properties use them, so they must
            /// stay in step with the actual Columns collection.
            /// </summary>
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnResCode;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnResType;
            
            private global::System.Data.DataColumn columnBaseType;
            
            private global::System.Data.DataColumn columnFeeType;
            
            /// <summary>
            /// Define_1 through Define_16 are sixteen nullable string columns, each with a field, a
            /// getter, a slot in AddHeaderRow and a line in both InitVars and InitClass.
            /// </summary>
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
            
            /// <summary>
            /// Creates an empty Header table. TableName is set first, then InitClass adds the
            /// columns and the primary key between BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderDataTable() {
                this.TableName = "Header";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copy constructor used when rebuilding from a parsed schema. It copies naming and
            /// capacity from the plain table but adds no columns, which the Merge that follows
            /// supplies. The source table must belong to a DataSet, since table.DataSet is read
            /// directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HeaderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only when the source table
                // overrides its dataset's value; otherwise they stay unset and this table keeps
                // inheriting them from the ResourceDS it joins. Locales are compared by culture
                // name, so zh-CN against zh-CN counts as equal.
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
            
            /// <summary>
            /// Serialization constructor: the base restores the table's columns and rows, and
            /// InitVars then binds the column fields by name, which is what the dataset's binary
            /// path relies on when it calls InitVars(false).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected HeaderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The Column getters return cached DataColumn objects. They are null until InitClass
            /// or InitVars has run, and HeaderRow indexes its values with them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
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
            
            /// <summary>
            /// Row count, hidden from the property browser. It reads Rows.Count, so rows marked
            /// deleted but not yet accepted are still counted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional access cast to HeaderRow. Valid indices run from 0 to Count - 1, and
            /// anything outside that range throws from the Rows indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow this[int index] {
                get {
                    return ((HeaderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// These four typed events are raised from the matching OnRow overrides below, after
            /// the base events, and carry the row already cast to HeaderRow.
            /// </summary>
            public event HeaderRowChangeEventHandler HeaderRowChanging;

            public event HeaderRowChangeEventHandler HeaderRowChanged;

            public event HeaderRowChangeEventHandler HeaderRowDeleting;

            public event HeaderRowChangeEventHandler HeaderRowDeleted;

            /// <summary>
            /// Adds a row made by NewHeaderRow. Constraints are checked here, so a duplicate or
            /// missing ID throws at this call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddHeaderRow(HeaderRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one step. Arguments map to columns by position, so
            /// their order must match InitClass. For example, AddHeaderRow(7, "R1", ...) yields a
            /// row with ID 7 and ResCode R1, and a second call with ID 7 throws because ID is the
            /// primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow AddHeaderRow(int ID, string ResCode, string Description, string ResType, string BaseType, string FeeType, string Define_1, string Define_2, string Define_3, string Define_4, string Define_5, string Define_6, string Define_7, string Define_8, string Define_9, string Define_10, string Define_11, string Define_12, string Define_13, string Define_14, string Define_15, string Define_16) {
                // NewRow goes through NewRowFromBuilder, so the detached row is already a
                // HeaderRow and the cast holds.
                HeaderRow rowHeaderRow = ((HeaderRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ID,
                        ResCode,
                        Description,
                        ResType,
                        BaseType,
                        FeeType,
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
                        Define_16};
                // Setting ItemArray writes all 22 values at once while the row is still detached,
                // so the unique check on ID runs when the row is added on the next step.
                rowHeaderRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowHeaderRow);
                return rowHeaderRow;
            }
            
            /// <summary>
            /// Looks a row up by primary key through Rows.Find, which works because InitClass made
            /// ID the primary key. It returns null when no row has that ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow FindByID(int ID) {
                return ((HeaderRow)(this.Rows.Find(new object[] {
                            ID})));
            }
            
            /// <summary>
            /// Enumerates the Rows collection itself, so items come back typed as object and need a
            /// cast to HeaderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Structure-only copy; InitVars rebinds the column fields to the clone's own columns
            /// by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                HeaderDataTable cln = ((HeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Factory the base class uses when it needs a new table of the same type, so copies
            /// come back as HeaderDataTable with the schema built by its constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new HeaderDataTable();
            }
            
            /// <summary>
            /// Re-reads every column field from Columns by name. A column that has been removed or
            /// renamed leaves its field null, and typed access through that field then fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnID = base.Columns["ID"];
                this.columnResCode = base.Columns["ResCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnResType = base.Columns["ResType"];
                this.columnBaseType = base.Columns["BaseType"];
                this.columnFeeType = base.Columns["FeeType"];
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
            }
            
            /// <summary>
            /// Builds 22 columns in the order AddHeaderRow relies on, then makes ID the primary
            /// key. ID is the only int column; every other column is a nullable string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // ID is added first, so it sits at index 0, the position AddBodyRow reads from a
                // parent HeaderRow.
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnResCode = new global::System.Data.DataColumn("ResCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnResType = new global::System.Data.DataColumn("ResType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResType);
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnFeeType = new global::System.Data.DataColumn("FeeType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeType);
                this.columnDefine_1 = new global::System.Data.DataColumn("Define_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_1);
                this.columnDefine_2 = new global::System.Data.DataColumn("Define_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_2);
                this.columnDefine_3 = new global::System.Data.DataColumn("Define_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_3);
                this.columnDefine_4 = new global::System.Data.DataColumn("Define_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_4);
                this.columnDefine_5 = new global::System.Data.DataColumn("Define_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_5);
                this.columnDefine_6 = new global::System.Data.DataColumn("Define_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_6);
                this.columnDefine_7 = new global::System.Data.DataColumn("Define_7", typeof(string), null, global::System.Data.MappingType.Element);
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
                this.columnDefine_15 = new global::System.Data.DataColumn("Define_15", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_15);
                this.columnDefine_16 = new global::System.Data.DataColumn("Define_16", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_16);
                // The isPrimaryKey argument true makes this unique constraint the table's primary
                // key, which FindByID and the HeaderBody foreign key both depend on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("resourceKey1", new global::System.Data.DataColumn[] {
                                this.columnID}, true));
                // The non-null and unique flags on ID restate what the primary key implies, so a
                // row with no ID or a repeated ID is rejected.
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row of this table's type; it must be filled and passed to
            /// AddHeaderRow before it belongs to the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow NewHeaderRow() {
                return ((HeaderRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by NewRow. Returning HeaderRow here is what makes every row of this table
            /// castable to HeaderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new HeaderRow(builder);
            }
            
            /// <summary>
            /// Tells the base class the row type, which it uses when it builds arrays of this
            /// table's rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(HeaderRow);
            }
            
            /// <summary>
            /// The base event fires first, so generic RowChanged subscribers see the change before
            /// HeaderRowChanged subscribers, and the typed event is raised only when it has
            /// subscribers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.HeaderRowChanged != null)) {
                    this.HeaderRowChanged(this, new HeaderRowChangeEvent(((HeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same order for the changing notification, which fires before the change is
            /// committed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.HeaderRowChanging != null)) {
                    this.HeaderRowChanging(this, new HeaderRowChangeEvent(((HeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Deleted notification. The row's current values can no longer be read, so HeaderRow's
            /// typed getters throw on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.HeaderRowDeleted != null)) {
                    this.HeaderRowDeleted(this, new HeaderRowChangeEvent(((HeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Deleting notification, raised before the row is marked deleted, so its values can
            /// still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.HeaderRowDeleting != null)) {
                    this.HeaderRowDeleting(this, new HeaderRowChangeEvent(((HeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from the collection outright instead of only marking it deleted. The
            /// cascade delete rule on HeaderBody still applies to Body rows with the same ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveHeaderRow(HeaderRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the table when it is serialized on its own. The type lists
            /// optional XSD content followed by a required diffgram element, plus fixed namespace
            /// and tableTypeName attributes, and the dataset schema is registered in the set as in
            /// GetTypedDataSetSchema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ResourceDS ds = new ResourceDS();
                // First particle: zero or more elements from the XML Schema namespace, processed
                // laxly, to carry an inline schema.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Second particle: at least one element from the diffgram namespace, processed
                // laxly, where the row data appears.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The fixed attributes pin the dataset namespace and the class name
                // HeaderDataTable into the type.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "HeaderDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // The schema added to the set is the whole dataset's, not just this table's, and
                // the comparison loop below works the same way as in GetTypedDataSetSchema.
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
            
            /// <summary>
            /// Key column of Body. InitClass makes it the primary key, so every Body row needs a
            /// distinct, non-null WcResId.
            /// </summary>
            private global::System.Data.DataColumn columnWcResId;
            
            /// <summary>
            /// Link column holding the ID of the owning Header row through HeaderBody. It is a
            /// nullable int, so a Body row may exist with no Header.
            /// </summary>
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columnWcCode;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnIsKey;
            
            private global::System.Data.DataColumn columnIsCrp;
            
            private global::System.Data.DataColumn columnUseRate;
            
            private global::System.Data.DataColumn columnEffRate;
            
            private global::System.Data.DataColumn columnFiniteScheduleRel;
            
            private global::System.Data.DataColumn columnOverRate;
            
            /// <summary>
            /// Define_22 through Define_37 are sixteen nullable string columns, each with a field,
            /// getter, AddBodyRow slot and a line in InitVars and InitClass.
            /// </summary>
            private global::System.Data.DataColumn columnDefine_22;
            
            private global::System.Data.DataColumn columnDefine_23;
            
            private global::System.Data.DataColumn columnDefine_24;
            
            private global::System.Data.DataColumn columnDefine_25;
            
            private global::System.Data.DataColumn columnDefine_26;
            
            private global::System.Data.DataColumn columnDefine_27;
            
            private global::System.Data.DataColumn columnDefine_28;
            
            private global::System.Data.DataColumn columnDefine_29;
            
            private global::System.Data.DataColumn columnDefine_30;
            
            private global::System.Data.DataColumn columnDefine_31;
            
            private global::System.Data.DataColumn columnDefine_32;
            
            private global::System.Data.DataColumn columnDefine_33;
            
            private global::System.Data.DataColumn columnDefine_34;
            
            private global::System.Data.DataColumn columnDefine_35;
            
            private global::System.Data.DataColumn columnDefine_36;
            
            private global::System.Data.DataColumn columnDefine_37;
            
            /// <summary>
            /// FeeRate is the last column, so it is the final slot in AddBodyRow's value array and
            /// in InitClass's column order.
            /// </summary>
            private global::System.Data.DataColumn columnFeeRate;
            
            /// <summary>
            /// Creates an empty Body table with its 27 columns and WcResId key. The HeaderBody
            /// foreign key is added by the dataset, not here, so a BodyDataTable built on its own
            /// has no link to Header.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyDataTable() {
                this.TableName = "Body";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copy constructor with the same rules as Header's: name, prefix and capacity always;
            /// case sensitivity, locale and namespace only when they differ from the source's
            /// dataset; no columns.
            /// </summary>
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
            
            /// <summary>
            /// Serialization constructor: the base restores the table, and InitVars binds the 27
            /// column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected BodyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The Column getters return cached fields that are null until InitClass or InitVars
            /// has set them, and BodyRow indexes its values with them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcResIdColumn {
                get {
                    return this.columnWcResId;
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
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsKeyColumn {
                get {
                    return this.columnIsKey;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsCrpColumn {
                get {
                    return this.columnIsCrp;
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
            public global::System.Data.DataColumn Define_22Column {
                get {
                    return this.columnDefine_22;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_23Column {
                get {
                    return this.columnDefine_23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_24Column {
                get {
                    return this.columnDefine_24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_25Column {
                get {
                    return this.columnDefine_25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_26Column {
                get {
                    return this.columnDefine_26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_27Column {
                get {
                    return this.columnDefine_27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_28Column {
                get {
                    return this.columnDefine_28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_29Column {
                get {
                    return this.columnDefine_29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_30Column {
                get {
                    return this.columnDefine_30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_31Column {
                get {
                    return this.columnDefine_31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_32Column {
                get {
                    return this.columnDefine_32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_33Column {
                get {
                    return this.columnDefine_33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_34Column {
                get {
                    return this.columnDefine_34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_35Column {
                get {
                    return this.columnDefine_35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_36Column {
                get {
                    return this.columnDefine_36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_37Column {
                get {
                    return this.columnDefine_37;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeeRateColumn {
                get {
                    return this.columnFeeRate;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked deleted but not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional access cast to BodyRow; valid indices run from 0 to Count - 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow this[int index] {
                get {
                    return ((BodyRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed events raised after the base events by the OnRow overrides below.
            /// </summary>
            public event BodyRowChangeEventHandler BodyRowChanging;

            public event BodyRowChangeEventHandler BodyRowChanged;

            public event BodyRowChangeEventHandler BodyRowDeleting;

            public event BodyRowChangeEventHandler BodyRowDeleted;

            /// <summary>
            /// Adds a prepared row. A duplicate WcResId throws here, as does an ID with no matching
            /// Header row when the table belongs to ResourceDS and constraints are enforced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBodyRow(BodyRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a Body row. The link to Header is given as a parent row
            /// rather than a number, and the parent's first column, Header.ID, is copied into
            /// Body.ID. With a parent whose ID is 7, the new row gets ID 7 and appears in that
            /// parent's GetBodyRows; with a null parent, ID is left unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow AddBodyRow(int WcResId, HeaderRow parentHeaderRowByHeaderBody, string WcCode, string Qty, string IsKey, string IsCrp, string UseRate, string EffRate, string FiniteScheduleRel, string OverRate, string Define_22, string Define_23, string Define_24, string Define_25, string Define_26, string Define_27, string Define_28, string Define_29, string Define_30, string Define_31, string Define_32, string Define_33, string Define_34, string Define_35, string Define_36, string Define_37, string FeeRate) {
                BodyRow rowBodyRow = ((BodyRow)(this.NewRow()));
                // Values are in column order; slot 1 is the ID column and starts as null, to be
                // filled from the parent below.
                object[] columnValuesArray = new object[] {
                        WcResId,
                        null,
                        WcCode,
                        Qty,
                        IsKey,
                        IsCrp,
                        UseRate,
                        EffRate,
                        FiniteScheduleRel,
                        OverRate,
                        Define_22,
                        Define_23,
                        Define_24,
                        Define_25,
                        Define_26,
                        Define_27,
                        Define_28,
                        Define_29,
                        Define_30,
                        Define_31,
                        Define_32,
                        Define_33,
                        Define_34,
                        Define_35,
                        Define_36,
                        Define_37,
                        FeeRate};
                // Index 0 of a HeaderRow is ID because ID is the first column InitClass adds to
                // Header, so reordering Header's columns would change what is copied here.
                if ((parentHeaderRowByHeaderBody != null)) {
                    columnValuesArray[1] = parentHeaderRowByHeaderBody[0];
                }
                // The complete row is written while still detached, so the unique and foreign-key
                // checks run when it is added on the next step.
                rowBodyRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowBodyRow);
                return rowBodyRow;
            }
            
            /// <summary>
            /// Primary-key lookup on WcResId through Rows.Find, returning null when absent. Body
            /// rows are not found by ID here; HeaderRow.GetBodyRows does that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow FindByWcResId(int WcResId) {
                return ((BodyRow)(this.Rows.Find(new object[] {
                            WcResId})));
            }
            
            /// <summary>
            /// Enumerates Rows as untyped objects; each item needs a cast to BodyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Structure-only copy whose column fields are rebound to the clone's columns by
            /// InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BodyDataTable cln = ((BodyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base-class copies come back as BodyDataTable with the schema built by its
            /// constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BodyDataTable();
            }
            
            /// <summary>
            /// Rebinds each column field by name; a column missing from Columns leaves its field
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWcResId = base.Columns["WcResId"];
                this.columnID = base.Columns["ID"];
                this.columnWcCode = base.Columns["WcCode"];
                this.columnQty = base.Columns["Qty"];
                this.columnIsKey = base.Columns["IsKey"];
                this.columnIsCrp = base.Columns["IsCrp"];
                this.columnUseRate = base.Columns["UseRate"];
                this.columnEffRate = base.Columns["EffRate"];
                this.columnFiniteScheduleRel = base.Columns["FiniteScheduleRel"];
                this.columnOverRate = base.Columns["OverRate"];
                this.columnDefine_22 = base.Columns["Define_22"];
                this.columnDefine_23 = base.Columns["Define_23"];
                this.columnDefine_24 = base.Columns["Define_24"];
                this.columnDefine_25 = base.Columns["Define_25"];
                this.columnDefine_26 = base.Columns["Define_26"];
                this.columnDefine_27 = base.Columns["Define_27"];
                this.columnDefine_28 = base.Columns["Define_28"];
                this.columnDefine_29 = base.Columns["Define_29"];
                this.columnDefine_30 = base.Columns["Define_30"];
                this.columnDefine_31 = base.Columns["Define_31"];
                this.columnDefine_32 = base.Columns["Define_32"];
                this.columnDefine_33 = base.Columns["Define_33"];
                this.columnDefine_34 = base.Columns["Define_34"];
                this.columnDefine_35 = base.Columns["Define_35"];
                this.columnDefine_36 = base.Columns["Define_36"];
                this.columnDefine_37 = base.Columns["Define_37"];
                this.columnFeeRate = base.Columns["FeeRate"];
            }
            
            /// <summary>
            /// Adds 27 columns in the order AddBodyRow's array assumes. WcResId and ID are int;
            /// everything else is string, including Qty and the rate columns, so turning them into
            /// numbers is up to the code that reads them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWcResId = new global::System.Data.DataColumn("WcResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcResId);
                // ID follows WcResId, which puts it at index 1, the slot AddBodyRow fills from the
                // parent row.
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnWcCode = new global::System.Data.DataColumn("WcCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcCode);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnIsKey = new global::System.Data.DataColumn("IsKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsKey);
                this.columnIsCrp = new global::System.Data.DataColumn("IsCrp", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCrp);
                this.columnUseRate = new global::System.Data.DataColumn("UseRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseRate);
                this.columnEffRate = new global::System.Data.DataColumn("EffRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffRate);
                this.columnFiniteScheduleRel = new global::System.Data.DataColumn("FiniteScheduleRel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFiniteScheduleRel);
                this.columnOverRate = new global::System.Data.DataColumn("OverRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverRate);
                this.columnDefine_22 = new global::System.Data.DataColumn("Define_22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_22);
                this.columnDefine_23 = new global::System.Data.DataColumn("Define_23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_23);
                this.columnDefine_24 = new global::System.Data.DataColumn("Define_24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_24);
                this.columnDefine_25 = new global::System.Data.DataColumn("Define_25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_25);
                this.columnDefine_26 = new global::System.Data.DataColumn("Define_26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_26);
                this.columnDefine_27 = new global::System.Data.DataColumn("Define_27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_27);
                this.columnDefine_28 = new global::System.Data.DataColumn("Define_28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_28);
                this.columnDefine_29 = new global::System.Data.DataColumn("Define_29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_29);
                this.columnDefine_30 = new global::System.Data.DataColumn("Define_30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_30);
                this.columnDefine_31 = new global::System.Data.DataColumn("Define_31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_31);
                this.columnDefine_32 = new global::System.Data.DataColumn("Define_32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_32);
                this.columnDefine_33 = new global::System.Data.DataColumn("Define_33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_33);
                this.columnDefine_34 = new global::System.Data.DataColumn("Define_34", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_34);
                this.columnDefine_35 = new global::System.Data.DataColumn("Define_35", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_35);
                this.columnDefine_36 = new global::System.Data.DataColumn("Define_36", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_36);
                this.columnDefine_37 = new global::System.Data.DataColumn("Define_37", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_37);
                this.columnFeeRate = new global::System.Data.DataColumn("FeeRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeRate);
                // WcResId becomes the primary key, which FindByWcResId relies on. Body.ID gets no
                // uniqueness rule, so one Header row can own many Body rows.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("ResourceDSKey1", new global::System.Data.DataColumn[] {
                                this.columnWcResId}, true));
                // The non-null and unique flags repeat the primary-key rules for WcResId.
                this.columnWcResId.AllowDBNull = false;
                this.columnWcResId.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached BodyRow to fill and pass to AddBodyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow NewBodyRow() {
                return ((BodyRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes NewRow produce BodyRow instances, so every row of this table can be cast to
            /// BodyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BodyRow(builder);
            }
            
            /// <summary>
            /// Row type the base class uses when building arrays of Body rows, such as the array
            /// GetChildRows returns for HeaderRow.GetBodyRows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BodyRow);
            }
            
            /// <summary>
            /// Base RowChanged first, then BodyRowChanged when it has subscribers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BodyRowChanged != null)) {
                    this.BodyRowChanged(this, new BodyRowChangeEvent(((BodyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same order for the changing notification, which fires before the change is
            /// committed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BodyRowChanging != null)) {
                    this.BodyRowChanging(this, new BodyRowChangeEvent(((BodyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Deleted notification; the row's current values are no longer readable, so BodyRow's
            /// typed getters throw on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.BodyRowDeleted != null)) {
                    this.BodyRowDeleted(this, new BodyRowChangeEvent(((BodyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Deleting notification, raised before the row is marked deleted, so its values can
            /// still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.BodyRowDeleting != null)) {
                    this.BodyRowDeleting(this, new BodyRowChangeEvent(((BodyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from the collection outright instead of only marking it deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveBodyRow(BodyRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Table-level schema provider for Body, built the same way as Header's except that
            /// tableTypeName is fixed to BodyDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                ResourceDS ds = new ResourceDS();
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
                // Adds the whole dataset schema to the set unless the length check and byte scan
                // below find it already present, as in GetTypedDataSetSchema.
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
            
            /// <summary>
            /// The owning table, cast once in the constructor so each property reaches its column
            /// without casting Table again.
            /// </summary>
            private HeaderDataTable tableHeader;
            
            /// <summary>
            /// In this file rows are built only by HeaderDataTable.NewRowFromBuilder, so Table is a
            /// HeaderDataTable and the cast succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal HeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableHeader = ((HeaderDataTable)(this.Table));
            }
            
            /// <summary>
            /// ID is non-null by constraint, so its getter unboxes without a DBNull guard. On a new
            /// detached row the value is DBNull until set, and unboxing it then throws
            /// InvalidCastException rather than StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    return ((int)(this[this.tableHeader.IDColumn]));
                }
                set {
                    this[this.tableHeader.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// String getters cast the stored value. When the column holds DBNull the cast throws
            /// InvalidCastException, which is rethrown as StrongTypingException with a message
            /// naming the table and column; IsResCodeNull lets callers check first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResCode {
                get {
                    try {
                        return ((string)(this[this.tableHeader.ResCodeColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        // The original cast failure is kept as the inner exception.
                        throw new global::System.Data.StrongTypingException("表“Header”中列“ResCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.ResCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableHeader.DescriptionColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResType {
                get {
                    try {
                        return ((string)(this[this.tableHeader.ResTypeColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“ResType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.ResTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BaseType {
                get {
                    try {
                        return ((string)(this[this.tableHeader.BaseTypeColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“BaseType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.BaseTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FeeType {
                get {
                    try {
                        return ((string)(this[this.tableHeader.FeeTypeColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“FeeType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.FeeTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Define_1 to Define_16 follow the same pattern: cast on read with
            /// StrongTypingException for DBNull, plain assignment on write.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_1 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_1Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_2 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_2Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_3 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_3Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_4 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_4Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_5 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_5Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_6 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_6Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_7 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_7Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_8 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_8Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_9 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_9Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_10 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_10Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_11 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_11Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_12 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_12Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_13 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_13Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_14 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_14Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_15 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_15Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_16 {
                get {
                    try {
                        return ((string)(this[this.tableHeader.Define_16Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Header”中列“Define_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableHeader.Define_16Column] = value;
                }
            }
            
            /// <summary>
            /// Tests the current value for DBNull; a true result means the ResCode getter would
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResCodeNull() {
                return this.IsNull(this.tableHeader.ResCodeColumn);
            }
            
            /// <summary>
            /// Stores DBNull in ResCode, after which its getter throws until a value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResCodeNull() {
                this[this.tableHeader.ResCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableHeader.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableHeader.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResTypeNull() {
                return this.IsNull(this.tableHeader.ResTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResTypeNull() {
                this[this.tableHeader.ResTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseTypeNull() {
                return this.IsNull(this.tableHeader.BaseTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseTypeNull() {
                this[this.tableHeader.BaseTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeTypeNull() {
                return this.IsNull(this.tableHeader.FeeTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeTypeNull() {
                this[this.tableHeader.FeeTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_1Null() {
                return this.IsNull(this.tableHeader.Define_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_1Null() {
                this[this.tableHeader.Define_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_2Null() {
                return this.IsNull(this.tableHeader.Define_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_2Null() {
                this[this.tableHeader.Define_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_3Null() {
                return this.IsNull(this.tableHeader.Define_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_3Null() {
                this[this.tableHeader.Define_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_4Null() {
                return this.IsNull(this.tableHeader.Define_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_4Null() {
                this[this.tableHeader.Define_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_5Null() {
                return this.IsNull(this.tableHeader.Define_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_5Null() {
                this[this.tableHeader.Define_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_6Null() {
                return this.IsNull(this.tableHeader.Define_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_6Null() {
                this[this.tableHeader.Define_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_7Null() {
                return this.IsNull(this.tableHeader.Define_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_7Null() {
                this[this.tableHeader.Define_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_8Null() {
                return this.IsNull(this.tableHeader.Define_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_8Null() {
                this[this.tableHeader.Define_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_9Null() {
                return this.IsNull(this.tableHeader.Define_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_9Null() {
                this[this.tableHeader.Define_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_10Null() {
                return this.IsNull(this.tableHeader.Define_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_10Null() {
                this[this.tableHeader.Define_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_11Null() {
                return this.IsNull(this.tableHeader.Define_11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_11Null() {
                this[this.tableHeader.Define_11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_12Null() {
                return this.IsNull(this.tableHeader.Define_12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_12Null() {
                this[this.tableHeader.Define_12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_13Null() {
                return this.IsNull(this.tableHeader.Define_13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_13Null() {
                this[this.tableHeader.Define_13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_14Null() {
                return this.IsNull(this.tableHeader.Define_14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_14Null() {
                this[this.tableHeader.Define_14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_15Null() {
                return this.IsNull(this.tableHeader.Define_15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_15Null() {
                this[this.tableHeader.Define_15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_16Null() {
                return this.IsNull(this.tableHeader.Define_16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_16Null() {
                this[this.tableHeader.Define_16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the Body rows linked to this row through HeaderBody, that is, those whose ID
            /// equals this row's ID. If the relation is not present on the table it returns an
            /// empty array instead of throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BodyRow[] GetBodyRows() {
                // The ChildRelations string indexer returns null for an unknown name, which is
                // what this check detects.
                if ((this.Table.ChildRelations["HeaderBody"] == null)) {
                    return new BodyRow[0];
                }
                else {
                    // The array comes back built with the Body table's row type, so the cast to
                    // BodyRow[] holds. For a Header row with ID 7 and Body rows with IDs 7, 7 and
                    // 9, two rows are returned.
                    return ((BodyRow[])(base.GetChildRows(this.Table.ChildRelations["HeaderBody"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BodyRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning Body table, cast once in the constructor.
            /// </summary>
            private BodyDataTable tableBody;
            
            /// <summary>
            /// In this file rows are built only by BodyDataTable.NewRowFromBuilder, so Table is a
            /// BodyDataTable and the cast succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BodyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableBody = ((BodyDataTable)(this.Table));
            }
            
            /// <summary>
            /// WcResId is the non-null primary key and is unboxed without a DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcResId {
                get {
                    return ((int)(this[this.tableBody.WcResIdColumn]));
                }
                set {
                    this[this.tableBody.WcResIdColumn] = value;
                }
            }
            
            /// <summary>
            /// ID is DBNull when the row has no Header, and reading it then throws
            /// StrongTypingException, so IsIDNull should be checked first. Setting a value with no
            /// matching Header row throws while constraints are enforced and the table belongs to
            /// ResourceDS.
            /// </summary>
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
            
            /// <summary>
            /// The string columns from WcCode to FeeRate all cast on read and turn DBNull into
            /// StrongTypingException naming the Body table and the column.
            /// </summary>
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
            public string Qty {
                get {
                    try {
                        return ((string)(this[this.tableBody.QtyColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IsKey {
                get {
                    try {
                        return ((string)(this[this.tableBody.IsKeyColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“IsKey”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.IsKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IsCrp {
                get {
                    try {
                        return ((string)(this[this.tableBody.IsCrpColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“IsCrp”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.IsCrpColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UseRate {
                get {
                    try {
                        return ((string)(this[this.tableBody.UseRateColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“UseRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.UseRateColumn] = value;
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
            public string FiniteScheduleRel {
                get {
                    try {
                        return ((string)(this[this.tableBody.FiniteScheduleRelColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“FiniteScheduleRel”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.FiniteScheduleRelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OverRate {
                get {
                    try {
                        return ((string)(this[this.tableBody.OverRateColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“OverRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.OverRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_22 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_22Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_23 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_23Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_24 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_24Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_25 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_25Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_26 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_26Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_27 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_27Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_28 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_28Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_29 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_29Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_30 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_30Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_31 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_31Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_32 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_32Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_33 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_33Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_34 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_34Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_35 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_35Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_36 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_36Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_37 {
                get {
                    try {
                        return ((string)(this[this.tableBody.Define_37Column]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“Define_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.Define_37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FeeRate {
                get {
                    try {
                        return ((string)(this[this.tableBody.FeeRateColumn]));
                    }
					catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Body”中列“FeeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBody.FeeRateColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates HeaderBody from this row to its Header row. The getter returns null when
            /// ID is DBNull or matches no Header row; the setter copies the given parent's ID into
            /// this row's ID, which moves the row under that parent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public HeaderRow HeaderRow {
                get {
                    return ((HeaderRow)(this.GetParentRow(this.Table.ParentRelations["HeaderBody"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["HeaderBody"]);
                }
            }
            
            /// <summary>
            /// True when this row has no Header link; check it before reading ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableBody.IDColumn);
            }
            
            /// <summary>
            /// Detaches the row from its Header by storing DBNull in ID, a value the foreign key
            /// does not check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableBody.IDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The Is and Set Null pairs from WcCode to FeeRate test for and store DBNull in the
            /// matching column, the same way as for ID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcCodeNull() {
                return this.IsNull(this.tableBody.WcCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcCodeNull() {
                this[this.tableBody.WcCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableBody.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableBody.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsKeyNull() {
                return this.IsNull(this.tableBody.IsKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsKeyNull() {
                this[this.tableBody.IsKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsCrpNull() {
                return this.IsNull(this.tableBody.IsCrpColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsCrpNull() {
                this[this.tableBody.IsCrpColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseRateNull() {
                return this.IsNull(this.tableBody.UseRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseRateNull() {
                this[this.tableBody.UseRateColumn] = global::System.Convert.DBNull;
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
            public bool IsFiniteScheduleRelNull() {
                return this.IsNull(this.tableBody.FiniteScheduleRelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFiniteScheduleRelNull() {
                this[this.tableBody.FiniteScheduleRelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOverRateNull() {
                return this.IsNull(this.tableBody.OverRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOverRateNull() {
                this[this.tableBody.OverRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_22Null() {
                return this.IsNull(this.tableBody.Define_22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_22Null() {
                this[this.tableBody.Define_22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_23Null() {
                return this.IsNull(this.tableBody.Define_23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_23Null() {
                this[this.tableBody.Define_23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_24Null() {
                return this.IsNull(this.tableBody.Define_24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_24Null() {
                this[this.tableBody.Define_24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_25Null() {
                return this.IsNull(this.tableBody.Define_25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_25Null() {
                this[this.tableBody.Define_25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_26Null() {
                return this.IsNull(this.tableBody.Define_26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_26Null() {
                this[this.tableBody.Define_26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_27Null() {
                return this.IsNull(this.tableBody.Define_27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_27Null() {
                this[this.tableBody.Define_27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_28Null() {
                return this.IsNull(this.tableBody.Define_28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_28Null() {
                this[this.tableBody.Define_28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_29Null() {
                return this.IsNull(this.tableBody.Define_29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_29Null() {
                this[this.tableBody.Define_29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_30Null() {
                return this.IsNull(this.tableBody.Define_30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_30Null() {
                this[this.tableBody.Define_30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_31Null() {
                return this.IsNull(this.tableBody.Define_31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_31Null() {
                this[this.tableBody.Define_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_32Null() {
                return this.IsNull(this.tableBody.Define_32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_32Null() {
                this[this.tableBody.Define_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_33Null() {
                return this.IsNull(this.tableBody.Define_33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_33Null() {
                this[this.tableBody.Define_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_34Null() {
                return this.IsNull(this.tableBody.Define_34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_34Null() {
                this[this.tableBody.Define_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_35Null() {
                return this.IsNull(this.tableBody.Define_35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_35Null() {
                this[this.tableBody.Define_35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_36Null() {
                return this.IsNull(this.tableBody.Define_36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_36Null() {
                this[this.tableBody.Define_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_37Null() {
                return this.IsNull(this.tableBody.Define_37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_37Null() {
                this[this.tableBody.Define_37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeRateNull() {
                return this.IsNull(this.tableBody.FeeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeRateNull() {
                this[this.tableBody.FeeRateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class HeaderRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row the event refers to, already cast to HeaderRow by the table that raised it.
            /// </summary>
            private HeaderRow eventRow;
            
            /// <summary>
            /// The DataRowAction copied from the base event, such as Add, Change or Delete.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values given by the table's OnRow override; there are no setters, so
            /// they cannot change afterwards.
            /// </summary>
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
        ///Row event argument class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class BodyRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row the Body event refers to, cast to BodyRow by BodyDataTable.
            /// </summary>
            private BodyRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Captures row and action once; both are read-only afterwards.
            /// </summary>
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
        ///Represents the method that handles the row change and delete events of BodyDataTable.
        ///</summary>
        public delegate void BodyRowChangeEventHandler(object sender, BodyRowChangeEvent e);

        /// <summary>
        ///Represents the method that handles the row change and delete events of HeaderDataTable.
        ///</summary>
        public delegate void HeaderRowChangeEventHandler(object sender, HeaderRowChangeEvent e);
    }
}

#pragma warning restore 1591
