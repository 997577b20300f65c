/*
 * Holds sales order lines in memory as a DataSet subclass with one table named SalesOrder, built
 * from a DataTable subclass with 36 fixed columns, a typed row class, and typed row-event argument
 * and delegate types. The constructor builds the table, columns and constraints through InitClass
 * and caches the table and column objects in fields. Clone, ReadXmlSerializable, removal of a
 * table, and the binary and include-schema deserialization branches call InitVars so those cached
 * fields point at the live objects again. SalesOrderRow properties read and write values through
 * the cached columns, and the table re-raises its row events as typed events. The two static
 * schema methods hand XML serialization a schema type and add the dataset schema to a schema set
 * only when no equal copy is already there.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.BAS {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("SalesOrderDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class SalesOrderDs : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the SalesOrder table, which the SalesOrder property returns.
        /// InitClass sets it and InitVars refreshes it. It is null whenever Tables has no table by
        /// that name, for example after that table has been removed.
        /// </summary>
        private SalesOrderDataTable tableSalesOrder;

        /// <summary>
        /// Backing store for the SchemaSerializationMode override. It starts at IncludeSchema,
        /// InitClass assigns the same value again, and Clone copies it to the new instance because
        /// it lives only in this class.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Builds the fixed schema between BeginInit and EndInit, so the table, its columns and its
        /// constraints are set up as one initialization. The SchemaChanged handler is attached only
        /// after InitClass, so adding the SalesOrder table during InitClass does not reach it. From
        /// then on, removing a table or a relation rebinds the cached table field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public SalesOrderDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Rebuilds the dataset from serialization data. The base constructor gets false so it does
        /// not build the schema itself, and this constructor chooses how to obtain it. Nothing here
        /// runs InitClass, so all tables and settings come from the payload.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected SalesOrderDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payloads already carry typed table objects that bound their own columns in
            // their serialization constructor, so InitVars(false) only rebinds the table field and
            // skips column binding.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // For XML payloads the schema arrives as a string under the key XmlSchema. It is read
            // before the mode check because both branches below need it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is first loaded into a plain DataSet. Its SalesOrder
            // table is then mirrored by an empty typed table with the same name and settings but
            // no columns. The Merge with MissingSchemaAction.Add copies the columns and
            // constraints into that typed table. Tables.Add must come before Merge, or the merge
            // would add a plain table of that name instead. InitVars must come after Merge, or the
            // column fields would stay null.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // If the schema has no SalesOrder table, no typed table is added, and InitVars
                // later leaves the table field null.
                if ((ds.Tables["SalesOrder"] != null)) {
                    this.Tables.Add(new SalesOrderDataTable(ds.Tables["SalesOrder"]));
                }
                // InitClass never runs on this path, so these copies are the only source of the
                // dataset's name, prefix, namespace, locale, case sensitivity and constraint
                // setting.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // preserveChanges is false, so values are taken from the source as they are, and
                // schema elements missing here are added rather than ignored.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // With ExcludeSchema the schema string is read straight into this instance instead
                // of going through a plain DataSet and Merge.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Rows are loaded only after the schema has been set up in either branch, because
            // values can only be placed into columns that already exist.
            this.GetSerializationData(info, context);
            // The handler is attached last, so the table additions made earlier in this
            // constructor do not trigger it.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the table. It returns the cached field, so it reflects Tables only as of
        /// the last InitClass or InitVars call or the last table removal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SalesOrderDataTable SalesOrder {
            get {
                return this.tableSalesOrder;
            }
        }
        
        /// <summary>
        /// This property keeps its own field. The deserialization constructor and
        /// ReadXmlSerializable read the mode from the incoming payload through
        /// DetermineSchemaSerializationMode, not from this property.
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
        /// Hides the base property only to mark it Hidden for designer serialization. It returns
        /// the same collection object as base.Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same pattern as Tables, applied to the relation collection. InitClass defines no
        /// relations, so the collection starts empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Hook that the DataSet base calls when it needs the fixed schema built on an already
        /// constructed instance. It repeats the constructor's InitClass step but does not attach
        /// the SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone returns a new instance of this type with the schema copied but no rows.
        /// InitVars then points the clone's cached table and column fields at the clone's own table
        /// and columns. The mode is copied explicitly because it is a field of this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            SalesOrderDs cln = ((SalesOrderDs)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps design-time code serialization from writing out the tables,
        /// because InitClass recreates them whenever the dataset is constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false here keeps relations out of design-time serialization for the same
        /// reason.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads the dataset from XML when it is deserialized through IXmlSerializable. The
        /// include-schema branch follows the same add-before-merge, bind-after-merge order as the
        /// deserialization constructor, but reads schema and data together from the reader.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset clears the dataset, including the SalesOrder table InitClass built, so the
                // typed table rebuilt from the incoming XML is the only table of that name.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // ReadXml on the plain DataSet loads schema and rows in one pass, so the Merge
                // below brings in data as well as columns.
                ds.ReadXml(reader);
                if ((ds.Tables["SalesOrder"] != null)) {
                    this.Tables.Add(new SalesOrderDataTable(ds.Tables["SalesOrder"]));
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
                // Without an included schema, the XML is read into this dataset's existing typed
                // table. InitVars then rebinds the cached fields in case the read replaced or
                // added tables or columns.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces this dataset's schema as an XmlSchema object by writing it to a memory stream
        /// and parsing it back. Both static schema provider methods call it on a fresh instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream must be rewound, because after the write its position sits at the end and
            // the reader would see no content.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true), which rebinds the table field and then the table's column
        /// fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks up SalesOrder by name in the base collection. If no table has that name, the field
        /// becomes null and column binding is skipped. If a table of that name exists but is not a
        /// SalesOrderDataTable, the explicit cast throws InvalidCastException. initTable is false
        /// only after binary deserialization, where the table has already bound its own columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableSalesOrder = ((SalesOrderDataTable)(base.Tables["SalesOrder"]));
            if ((initTable == true)) {
                if ((this.tableSalesOrder != null)) {
                    this.tableSalesOrder.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the dataset name, prefix and namespace that go into its XML schema, then creates
        /// the single typed table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "SalesOrderDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/SalesOrderDs.xsd";
            // A fixed en-US locale governs culture-sensitive string comparison and sorting in the
            // table regardless of the machine's culture.
            this.Locale = new System.Globalization.CultureInfo("en-US");
            // With EnforceConstraints true, the table's unique constraints and non-null rules are
            // checked as rows are added or changed.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The new table is assigned to the field before it is added, so the SalesOrder
            // property works without an InitVars call on this path.
            this.tableSalesOrder = new SalesOrderDataTable();
            base.Tables.Add(this.tableSalesOrder);
        }
        
        /// <summary>
        /// Keeps the designer from writing out the SalesOrder property, because InitClass recreates
        /// the table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSalesOrder() {
            return false;
        }
        
        /// <summary>
        /// Only removals rebind the cache: once the SalesOrder table is gone, InitVars sets the
        /// field to null. Additions leave the field as it was.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named in the XmlSchemaProvider attribute on the class. It returns a
        /// complex type whose content is any element in the dataset namespace and makes sure the
        /// full dataset schema is present in xs. The new SalesOrderDs exists only to supply its
        /// namespace and its schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            SalesOrderDs ds = new SalesOrderDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The xs:any in the dataset's namespace lets content be validated against the schema
            // added to xs below, instead of listing the table inline.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // When xs already has schemas for this target namespace, each is written out and
            // compared with this schema byte by byte, so an equal schema is not added a second
            // time.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    // The dataset schema is serialized into s1 once, and s2 is reused for each
                    // candidate schema in the set.
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // s2 is truncated each round so that a shorter candidate is not read
                        // together with leftover bytes from a longer earlier candidate.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // Only outputs of equal length are compared. For example, a 1200-byte s1
                        // and a 1180-byte s2 skip straight to the next candidate.
                        if ((s1.Length == s2.Length)) {
                            // Both streams are rewound because each was just written and sits at
                            // its end.
                            s1.Position = 0;
                            s2.Position = 0;
                            // Each pass reads one byte from each stream, and the loop stops at the
                            // first differing pair or once s1 has been read through.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // Reaching the end of s1 counts as a match. The method then returns
                            // without adding the dataset schema to xs.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // The finally block closes both streams whether the method returns from inside
                    // the loop or falls through to the Add below.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when xs has no schema for this namespace or when no candidate matched, so
            // the dataset schema is added to the set.
            xs.Add(dsSchema);
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SalesOrderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each of the 36 columns has one cached DataColumn, in the order InitClass adds them.
            /// InitClass creates each field and InitVars rebinds it by column name. A field is null
            /// if the table has no column of that name.
            /// </summary>
            private global::System.Data.DataColumn columnSoDId;
            
            /// <summary>
            /// Together with SoSeq, SoCode forms the primary key. It does not accept DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnSoCode;
            
            /// <summary>
            /// Second part of the primary key; an int that may not be DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnSoSeq;
            
            /// <summary>
            /// Nullable DateTime column; its row property throws StrongTypingException when the
            /// value is DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnDocDate;
            
            /// <summary>
            /// CustomCode, CustomName and Remark are nullable string columns with no constraints.
            /// </summary>
            private global::System.Data.DataColumn columnCustomCode;
            
            private global::System.Data.DataColumn columnCustomName;
            
            private global::System.Data.DataColumn columnRemark;
            
            /// <summary>
            /// The Define22 to Define37 columns have mixed types: Define26 and Define27 hold
            /// double, Define34 and Define35 hold int, Define36 and Define37 hold DateTime, and the
            /// rest hold string. All of them may be DBNull.
            /// </summary>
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
            
            /// <summary>
            /// PartId does not accept DBNull, but it is outside both unique constraints, so several
            /// rows may share a value.
            /// </summary>
            private global::System.Data.DataColumn columnPartId;
            
            /// <summary>
            /// Nullable string column.
            /// </summary>
            private global::System.Data.DataColumn columnInvCode;
            
            /// <summary>
            /// Free1 through Free10 are all nullable string columns.
            /// </summary>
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
            
            /// <summary>
            /// SoId is an int column that, unlike SoDId, accepts DBNull and need not be unique.
            /// </summary>
            private global::System.Data.DataColumn columnSoId;

            /// <summary>
            /// Creates a standalone table with the full column set and constraints. TableName is
            /// set first, and BeginInit and EndInit bracket the column and constraint setup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalesOrderDataTable() {
                this.TableName = "SalesOrder";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Used by the two include-schema loading paths above. It copies the source table's
            /// name, prefix and minimum capacity, and copies case sensitivity, locale and namespace
            /// only where they differ from the source's dataset. The source table must belong to a
            /// DataSet, because its DataSet properties are read. No columns are added and InitClass
            /// is not called, so the table has no columns until a Merge fills it and InitVars binds
            /// the fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SalesOrderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Settings equal to the dataset's are left unset, so this table keeps taking them
                // from whichever dataset it is added to.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared through their ToString names rather than by object
                // identity.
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
            /// Binary deserialization: the base constructor restores columns, constraints and rows,
            /// then InitVars binds the column fields to the restored columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SalesOrderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column accessors return the cached fields. They are null on a table built by the
            /// copying constructor until Merge and InitVars have run.
            /// </summary>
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
            public global::System.Data.DataColumn DocDateColumn {
                get {
                    return this.columnDocDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomCodeColumn {
                get {
                    return this.columnCustomCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomNameColumn {
                get {
                    return this.columnCustomName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            /// <summary>
            /// The Define and Free column accessors follow the same pattern. They are the column
            /// objects that SalesOrderRow uses to index its values.
            /// </summary>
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
            /// Column object for SoId, the last column and the last value AddSalesOrderRow places.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoIdColumn {
                get {
                    return this.columnSoId;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows. That includes rows marked Deleted, because Rows keeps
            /// them until changes are accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Returns the row at a position in Rows, cast to the typed row. An index outside 0 to
            /// Count-1 throws IndexOutOfRangeException from the row collection, and rows marked
            /// Deleted are returned as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalesOrderRow this[int index] {
                get {
                    return ((SalesOrderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// These typed events are raised by the OnRow overrides below, after the base events,
            /// and carry the row already cast to SalesOrderRow.
            /// </summary>
            public event SalesOrderRowChangeEventHandler SalesOrderRowChanging;
            
            public event SalesOrderRowChangeEventHandler SalesOrderRowChanged;
            
            public event SalesOrderRowChangeEventHandler SalesOrderRowDeleting;
            
            public event SalesOrderRowChangeEventHandler SalesOrderRowDeleted;
            
            /// <summary>
            /// Attaches a row created by NewSalesOrderRow. Rows.Add rejects a row that already
            /// belongs to a table. While constraints are enforced, it also throws for a row that
            /// repeats an existing SoCode and SoSeq pair or SoDId, or that leaves SoDId, SoCode,
            /// SoSeq or PartId as DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSalesOrderRow(SalesOrderRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds a row from one value per column and adds it. Values go into ItemArray by
            /// position, so the parameter order must match the column order in InitClass. For
            /// example, the first argument lands in SoDId, the 24th in PartId and the 36th in SoId.
            /// The int, double and DateTime parameters cannot carry DBNull, so this overload always
            /// gives those nullable columns a value. To leave one empty, use NewSalesOrderRow and
            /// the matching SetNull method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalesOrderRow AddSalesOrderRow(int SoDId, string SoCode, int SoSeq, System.DateTime DocDate, string CustomCode, string CustomName, string Remark, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, int PartId, string InvCode, string Free1, string Free2, string Free3, string Free4, string Free5, string Free6, string Free7, string Free8, string Free9, string Free10, int SoId) {
                SalesOrderRow rowSalesOrderRow = ((SalesOrderRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        SoDId,
                        SoCode,
                        SoSeq,
                        DocDate,
                        CustomCode,
                        CustomName,
                        Remark,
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
                        PartId,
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
                        SoId};
                // Values are stored in the detached row first. The row joins the table, and its
                // constraints are checked, only at Rows.Add.
                rowSalesOrderRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowSalesOrderRow);
                return rowSalesOrderRow;
            }
            
            /// <summary>
            /// Looks up a row by the primary key from SalesOrderDsKey1, passing the values in the
            /// key's column order, SoCode then SoSeq. It returns null when no row has that pair,
            /// for example when a code has rows with SoSeq 1 and 2 and SoSeq 3 is requested.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalesOrderRow FindBySoCodeSoSeq(string SoCode, int SoSeq) {
                return ((SalesOrderRow)(this.Rows.Find(new object[] {
                            SoCode,
                            SoSeq})));
            }
            
            /// <summary>
            /// Lets foreach walk the table directly. It yields the entries of Rows in order, typed
            /// as object, and each one is a SalesOrderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone creates the new table through CreateInstance and copies the schema
            /// without rows. InitVars then binds the clone's column fields to the clone's own
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SalesOrderDataTable cln = ((SalesOrderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The DataTable base calls this factory when it needs a new table of this type, as in
            /// Clone. The result already has its own column set from InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SalesOrderDataTable();
            }
            
            /// <summary>
            /// Rebinds every column field by name after columns were created somewhere other than
            /// InitClass, such as by Merge, deserialization or Clone. Any name missing from Columns
            /// leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSoDId = base.Columns["SoDId"];
                this.columnSoCode = base.Columns["SoCode"];
                this.columnSoSeq = base.Columns["SoSeq"];
                this.columnDocDate = base.Columns["DocDate"];
                this.columnCustomCode = base.Columns["CustomCode"];
                this.columnCustomName = base.Columns["CustomName"];
                this.columnRemark = base.Columns["Remark"];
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
                this.columnPartId = base.Columns["PartId"];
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
                this.columnSoId = base.Columns["SoId"];
            }
            
            /// <summary>
            /// Creates the 36 columns in the order that AddSalesOrderRow relies on, then adds the
            /// two unique constraints and the non-null rules. Each column is mapped as an XML
            /// element and starts without a default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSoDId = new global::System.Data.DataColumn("SoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoDId);
                this.columnSoCode = new global::System.Data.DataColumn("SoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoCode);
                this.columnSoSeq = new global::System.Data.DataColumn("SoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoSeq);
                this.columnDocDate = new global::System.Data.DataColumn("DocDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocDate);
                this.columnCustomCode = new global::System.Data.DataColumn("CustomCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomCode);
                this.columnCustomName = new global::System.Data.DataColumn("CustomName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomName);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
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
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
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
                this.columnSoId = new global::System.Data.DataColumn("SoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoId);
                // SalesOrderDsKey1 is the primary key, as its last argument is true. The SoCode
                // and SoSeq pair must be unique across rows, and FindBySoCodeSoSeq searches on it.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("SalesOrderDsKey1", new global::System.Data.DataColumn[] {
                                this.columnSoCode,
                                this.columnSoSeq}, true));
                // SalesOrderDsKey2 makes SoDId unique on its own, but it is not the key that
                // Rows.Find uses.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("SalesOrderDsKey2", new global::System.Data.DataColumn[] {
                                this.columnSoDId}, false));
                // SoDId, SoCode, SoSeq and PartId may not hold DBNull. Their row properties
                // therefore read without a DBNull check, and no IsNull or SetNull methods exist
                // for them.
                this.columnSoDId.AllowDBNull = false;
                this.columnSoDId.Unique = true;
                this.columnSoCode.AllowDBNull = false;
                this.columnSoSeq.AllowDBNull = false;
                this.columnPartId.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached typed row with every column at DBNull, because no column has a
            /// default. It is not part of Rows until AddSalesOrderRow(row) adds it, so the four
            /// non-nullable columns must be set first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalesOrderRow NewSalesOrderRow() {
                return ((SalesOrderRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base calls this for every new row, so every row in this table is a SalesOrderRow
            /// and the casts elsewhere in this class succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SalesOrderRow(builder);
            }
            
            /// <summary>
            /// Tells the base which row type this table holds, matching NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SalesOrderRow);
            }
            
            /// <summary>
            /// The base handler runs first, so plain RowChanged subscribers hear of the change
            /// before SalesOrderRowChanged subscribers. The typed arguments wrap the same row and
            /// action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SalesOrderRowChanged != null)) {
                    this.SalesOrderRowChanged(this, new SalesOrderRowChangeEvent(((SalesOrderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is applied, in the same order and with the same wrapping. An
            /// exception thrown by a subscriber here stops the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SalesOrderRowChanging != null)) {
                    this.SalesOrderRowChanging(this, new SalesOrderRowChangeEvent(((SalesOrderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a deletion. The row is still a SalesOrderRow, but its current values
            /// can no longer be read because they were removed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SalesOrderRowDeleted != null)) {
                    this.SalesOrderRowDeleted(this, new SalesOrderRowChangeEvent(((SalesOrderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, while the row's current values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SalesOrderRowDeleting != null)) {
                    this.SalesOrderRowDeleting(this, new SalesOrderRowChangeEvent(((SalesOrderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes the row and accepts that deletion in one step. The row leaves
            /// Rows entirely instead of staying there marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveSalesOrderRow(SalesOrderRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the table on its own. The returned type allows any number of XML
            /// Schema elements followed by at least one element in the diffgram namespace, both
            /// processed laxly, plus two fixed attributes naming the dataset namespace and the
            /// table class. It then puts the dataset schema into xs with the same equality check as
            /// GetTypedDataSetSchema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                SalesOrderDs ds = new SalesOrderDs();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MinOccurs of 0 and MaxOccurs of decimal.MaxValue make the leading schema part
                // optional and unbounded.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // The diffgram part must appear at least once. MaxOccurs is left at its default of
                // 1.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // The fixed attribute values record which dataset namespace and which table class
                // the content belongs to.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "SalesOrderDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Same duplicate test as the dataset provider: the serialized schemas are compared
                // by length and then byte by byte, and the method returns before Add once s1 has
                // been read to its end.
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
                // Reached when xs has no schema for the namespace or when no candidate matched.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SalesOrderRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast and cached once at construction. Every property indexes the
            /// row through this table's column fields, so those fields must already be bound.
            /// </summary>
            private SalesOrderDataTable tableSalesOrder;
            
            /// <summary>
            /// Reached through NewRowFromBuilder, where this.Table is already the typed table, so
            /// the cast succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SalesOrderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSalesOrder = ((SalesOrderDataTable)(this.Table));
            }
            
            /// <summary>
            /// Columns that disallow DBNull are read with a plain cast and no wrapping. On a new
            /// row that has not been set yet, the value is still DBNull, and the cast throws
            /// InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoDId {
                get {
                    return ((int)(this[this.tableSalesOrder.SoDIdColumn]));
                }
                set {
                    this[this.tableSalesOrder.SoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Part of the primary key. Assigning a value on a row that is in the table is checked
            /// against the SoCode and SoSeq uniqueness constraint.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    return ((string)(this[this.tableSalesOrder.SoCodeColumn]));
                }
                set {
                    this[this.tableSalesOrder.SoCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// The other primary-key part, also read with a plain cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    return ((int)(this[this.tableSalesOrder.SoSeqColumn]));
                }
                set {
                    this[this.tableSalesOrder.SoSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// Nullable columns wrap the cast. DBNull cannot be cast to DateTime, so the
            /// InvalidCastException is rethrown as StrongTypingException, with a message naming the
            /// table and the column and the original exception as inner exception. Call
            /// IsDocDateNull before reading to avoid it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DocDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSalesOrder.DocDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“DocDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.DocDateColumn] = value;
                }
            }
            
            /// <summary>
            /// String columns use the same wrapping, so a stored DBNull is never returned as null
            /// or as an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomCode {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.CustomCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“CustomCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.CustomCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomName {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.CustomNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“CustomName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.CustomNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// Define22 to Define25 and Define28 to Define33 are string columns read the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// A double column read with the same DBNull wrapping. Because the setter takes a
            /// double, SetDefine26Null is the only way to clear the value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableSalesOrder.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// Second double column, with the same rules as Define26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableSalesOrder.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// An int column, handled like Define26: the value can be read only when it is not
            /// DBNull, and it can be cleared only through SetDefine34Null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableSalesOrder.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableSalesOrder.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// A nullable DateTime column handled like DocDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSalesOrder.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSalesOrder.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// Not nullable, so it is read with a plain cast like SoDId. Unlike SoDId, its value
            /// may repeat across rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    return ((int)(this[this.tableSalesOrder.PartIdColumn]));
                }
                set {
                    this[this.tableSalesOrder.PartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.InvCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Free1 through Free10 follow the same string pattern, each with its own IsNull and
            /// SetNull pair below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10 {
                get {
                    try {
                        return ((string)(this[this.tableSalesOrder.Free10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.Free10Column] = value;
                }
            }
            
            /// <summary>
            /// Unlike SoDId, this int column allows DBNull, so it has the StrongTypingException
            /// wrapping and the IsSoIdNull and SetSoIdNull pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoId {
                get {
                    try {
                        return ((int)(this[this.tableSalesOrder.SoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SalesOrder”中列“SoId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSalesOrder.SoIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when DocDate holds DBNull. Checking it first is how to read the DocDate
            /// property without an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocDateNull() {
                return this.IsNull(this.tableSalesOrder.DocDateColumn);
            }
            
            /// <summary>
            /// Stores DBNull through the row indexer. On a row that is in the table, this raises
            /// the table's changing and changed events like any other assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocDateNull() {
                this[this.tableSalesOrder.DocDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomCodeNull() {
                return this.IsNull(this.tableSalesOrder.CustomCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomCodeNull() {
                this[this.tableSalesOrder.CustomCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomNameNull() {
                return this.IsNull(this.tableSalesOrder.CustomNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomNameNull() {
                this[this.tableSalesOrder.CustomNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableSalesOrder.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableSalesOrder.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The IsNull and SetNull pairs for the Define columns work the same way, whatever the
            /// column's type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableSalesOrder.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableSalesOrder.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableSalesOrder.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableSalesOrder.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableSalesOrder.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableSalesOrder.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableSalesOrder.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableSalesOrder.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For the double column Define26, this check is the only way to tell an empty value
            /// from a stored number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableSalesOrder.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableSalesOrder.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableSalesOrder.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableSalesOrder.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableSalesOrder.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableSalesOrder.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableSalesOrder.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableSalesOrder.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableSalesOrder.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableSalesOrder.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableSalesOrder.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableSalesOrder.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableSalesOrder.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableSalesOrder.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableSalesOrder.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableSalesOrder.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableSalesOrder.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableSalesOrder.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableSalesOrder.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableSalesOrder.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableSalesOrder.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableSalesOrder.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableSalesOrder.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableSalesOrder.Define37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// InvCode is nullable even though PartId beside it is not.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableSalesOrder.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableSalesOrder.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The null check pair for the first of the ten Free columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tableSalesOrder.Free1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tableSalesOrder.Free1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tableSalesOrder.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tableSalesOrder.Free2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tableSalesOrder.Free3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tableSalesOrder.Free3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tableSalesOrder.Free4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tableSalesOrder.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tableSalesOrder.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tableSalesOrder.Free5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tableSalesOrder.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tableSalesOrder.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tableSalesOrder.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tableSalesOrder.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tableSalesOrder.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tableSalesOrder.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tableSalesOrder.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tableSalesOrder.Free9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tableSalesOrder.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tableSalesOrder.Free10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lets callers tell a missing SoId apart from a stored one before reading the
            /// property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoIdNull() {
                return this.IsNull(this.tableSalesOrder.SoIdColumn);
            }
            
            /// <summary>
            /// Clears SoId to DBNull. The column is in neither unique constraint, so many rows may
            /// hold DBNull here at the same time.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoIdNull() {
                this[this.tableSalesOrder.SoIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SalesOrderRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row and the action are fixed at construction and can only be read afterwards.
            /// </summary>
            private SalesOrderRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Built by the four OnRow overrides from the base event's row, cast to the typed row,
            /// and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalesOrderRowChangeEvent(SalesOrderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row being changed or deleted, already typed, so handlers need no cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SalesOrderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction passed on unchanged from the base event, for example Add when a
            /// row enters the table or Change for an edited value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Signature shared by the four typed row events. The sender is the SalesOrderDataTable
        /// that raised the event.
        /// </summary>
        public delegate void SalesOrderRowChangeEventHandler(object sender, SalesOrderRowChangeEvent e);
    }
}
