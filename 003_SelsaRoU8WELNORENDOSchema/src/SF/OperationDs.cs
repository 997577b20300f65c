/*
 * Holds three linked tables of operations, their resource lines and their inspection settings as a
 * typed DataSet, with typed rows, typed row-change events and XML and binary serialization
 * support. OperationDs builds the tables, two foreign keys and two relations in InitClass, then
 * keeps them in fields that InitVars must rebind whenever tables are cloned, deserialized, merged
 * or removed. Each table class defines its columns, defaults and primary key, creates its own row
 * class through NewRowFromBuilder, and re-raises the base row events as typed events. Row classes
 * read and write through the cached column objects of their owning table and turn a failed cast of
 * DBNull into StrongTypingException.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("OperationDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class OperationDs : global::System.Data.DataSet {
        /// <summary>
        /// Cached typed reference to the table named Operation in base.Tables. The Operation
        /// property returns this field as it stands, so InitVars must reset it whenever the table
        /// collection changes; otherwise it would keep pointing at a table that is no longer part
        /// of the set.
        /// </summary>
        private OperationDataTable tableOperation;
        
        /// <summary>
        /// Cached OperationRes table, the child side of the OperationOperationRes relation.
        /// InitVars refreshes it by name together with the other table fields.
        /// </summary>
        private OperationResDataTable tableOperationRes;
        
        /// <summary>
        /// Cached OperationInsp table, the parent side of the OperationOperationInsp relation: each
        /// Operation row may point to at most one row here through its OperationInspId value.
        /// </summary>
        private OperationInspDataTable tableOperationInsp;

        /// <summary>
        /// Relation whose parent column is OperationInsp.OperationInspId and whose child column is
        /// Operation.OperationInspId. InitVars looks it up again by name after deserialization or
        /// cloning, because the relation object itself is not carried across.
        /// </summary>
        private global::System.Data.DataRelation relationOperationOperationInsp;

        /// <summary>
        /// Relation from Operation.OperationId as parent to OperationRes.OperationId as child. The
        /// row classes navigate it by its name through the table's relation collections, not
        /// through this field.
        /// </summary>
        private global::System.Data.DataRelation relationOperationOperationRes;

        /// <summary>
        /// Backing store for the overridden SchemaSerializationMode. It starts as IncludeSchema,
        /// InitClass sets the same value again, and Clone copies it so the copy serializes the same
        /// way as the original.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Builds an empty set with the full schema. BeginInit and EndInit bracket InitClass so the
        /// tables, constraints and relations are set up as one initialization. SchemaChanged is
        /// hooked to both collections afterwards, so any later removal of a table or relation
        /// refreshes the cached fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public OperationDs() {
            this.BeginInit();
            this.InitClass();
            // A single handler instance serves both the table collection and the relation
            // collection; SchemaChanged ignores every action except Remove.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Runs during runtime deserialization. Passing false to the base constructor stops it from
        /// building a schema itself, so this constructor decides how the schema is restored from
        /// the stored information.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected OperationDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary format: the typed tables are expected to be in base.Tables already, so only
            // the set's own fields are bound. InitVars(false) skips the per-table column binding
            // because each typed table's serialization constructor already calls its own InitVars.
            if ((this.IsBinarySerialized(info, context) == true)) {
                // Binds the table and relation fields only; the tables' column fields are left as
                // their own constructors set them.
                this.InitVars(false);
                // The removal handler is attached here too, since this branch returns before the
                // common hookup at the end of the constructor.
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The XML path reads the schema text stored under the XmlSchema key; the rows
            // themselves are loaded later by GetSerializationData, after the tables exist.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema: the stored schema goes into a plain DataSet first, and each table
            // found there is rebuilt as the matching typed table so the typed accessors work. A
            // table absent from the schema is not added, and its field stays null after InitVars.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Temporary plain set used only to parse the schema text; it holds tables but no
                // rows, and it is discarded once its schema has been merged in.
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["Operation"] != null)) {
                    // The table copy constructor carries over only table-level settings, not
                    // columns; the Merge call below adds the columns, keys and relations to these
                    // typed shells.
                    base.Tables.Add(new OperationDataTable(ds.Tables["Operation"]));
                }
                if ((ds.Tables["OperationRes"] != null)) {
                    base.Tables.Add(new OperationResDataTable(ds.Tables["OperationRes"]));
                }
                if ((ds.Tables["OperationInsp"] != null)) {
                    base.Tables.Add(new OperationInspDataTable(ds.Tables["OperationInsp"]));
                }
                // Set-level settings are copied before the merge so the typed tables inherit the
                // stored name, prefix, namespace, locale, case sensitivity and constraint setting
                // instead of the constructor defaults.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add pulls every column,
                // constraint and relation of the plain set into the same-named typed tables. The
                // plain set was only given a schema, so no rows move here.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds the table, column and relation fields to the objects just merged in;
                // without this call the typed properties and the row accessors would see null
                // column fields.
                this.InitVars();
            }
            else {
                // Otherwise the stored schema text is read directly into this set, without
                // rebuilding the tables as typed tables first.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized rows into the tables prepared above; it must come after the
            // schema step so every column the data names already exists.
            this.GetSerializationData(info, context);
            // Same removal handler as the default constructor, so every deserialized set keeps its
            // cached fields in step with later removals of tables or relations.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the Operation table. It returns whatever InitVars last cached, which is
        /// null once the table has been removed from the set. Browsable(false) hides it from
        /// property grids while Content lets a designer persist its contents.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OperationDataTable Operation {
            get {
                return this.tableOperation;
            }
        }
        
        /// <summary>
        /// Typed access to the OperationRes table; null after that table has been removed from the
        /// set and SchemaChanged has run InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OperationResDataTable OperationRes {
            get {
                return this.tableOperationRes;
            }
        }
        
        /// <summary>
        /// Typed access to the OperationInsp table; like the other two, it is only as current as
        /// the last InitVars call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OperationInspDataTable OperationInsp {
            get {
                return this.tableOperationInsp;
            }
        }

        /// <summary>
        /// Overrides the base property so the chosen mode lives in this class's own field.
        /// Serialization code reads it to decide whether the schema travels with the data, and the
        /// XML paths then pick their rebuild branch from that choice.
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
        /// Re-declared with new only to hide the collection from designer serialization; it returns
        /// the same base collection, so adding or removing through it still raises the
        /// CollectionChanged events that SchemaChanged listens to.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same hiding for the relations collection; removals through it also reach SchemaChanged
        /// because the base collection is returned unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Called by the base DataSet when the typed schema has to be built on an existing
        /// instance. It repeats the default constructor's InitClass step inside BeginInit and
        /// EndInit but does not attach the SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Clone copies schema and settings but no rows. The copy's cached fields have to be
        /// rebound to the tables the base clone actually placed in it, and the serialization mode
        /// is copied explicitly because it is kept in this class's own field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            OperationDs cln = ((OperationDs)(base.Clone()));
            // Rebinds the copy's table, column and relation fields by name.
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designers from writing the Tables collection into serialized code,
        /// since InitClass recreates every table whenever the set is constructed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same for Relations: both relations are rebuilt by InitClass, so they are never persisted
        /// separately.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// XML read path used when the set is read through XML serialization. With an embedded
        /// schema it rebuilds the typed tables the same way the serialization constructor does, but
        /// this time data is read too.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset removes all current tables, relations and rows first, so the typed tables
                // are rebuilt from what the reader supplies instead of being appended to the
                // existing ones.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Unlike the constructor, the plain set reads both schema and data here, so the
                // merge below moves rows as well as structure.
                ds.ReadXml(reader);
                if ((ds.Tables["Operation"] != null)) {
                    base.Tables.Add(new OperationDataTable(ds.Tables["Operation"]));
                }
                if ((ds.Tables["OperationRes"] != null)) {
                    base.Tables.Add(new OperationResDataTable(ds.Tables["OperationRes"]));
                }
                if ((ds.Tables["OperationInsp"] != null)) {
                    base.Tables.Add(new OperationInspDataTable(ds.Tables["OperationInsp"]));
                }
                // Set-level settings from the read document replace the defaults before the merge,
                // in the same order as in the serialization constructor.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge copies the rows as well as the schema into the typed tables; with
                // preserveChanges false, incoming values take precedence over any current values.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an embedded schema the XML is read into the tables this set already has,
                // and the fields are rebound afterwards in case the read changed the schema.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces this set's XSD by writing the schema into a memory stream and parsing it back
        /// into an XmlSchema object; GetTypedDataSetSchema and the table schema providers all call
        /// it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            // The writer is given no encoding argument, so it uses its default UTF-8 output.
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinds the stream so the reader starts at the first byte written instead of at the
            // end.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Default rebinding used after clone, merge, XML reads and table removal: it binds the
        /// set's fields and every present table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks up each table and relation by fixed name. A missing name yields null without an
        /// exception, while a table with that name that is not of the typed class would make the
        /// cast throw InvalidCastException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableOperation = ((OperationDataTable)(base.Tables["Operation"]));
            // initTable false skips the per-table column binding; only the binary deserialization
            // branch passes false, because those tables bound their columns when they were
            // deserialized.
            if ((initTable == true)) {
                if ((this.tableOperation != null)) {
                    this.tableOperation.InitVars();
                }
            }
            this.tableOperationRes = ((OperationResDataTable)(base.Tables["OperationRes"]));
            if ((initTable == true)) {
                if ((this.tableOperationRes != null)) {
                    this.tableOperationRes.InitVars();
                }
            }
            // The null checks allow a set that lacks one of the three tables: the missing table's
            // field stays null and the others are still bound.
            this.tableOperationInsp = ((OperationInspDataTable)(base.Tables["OperationInsp"]));
            if ((initTable == true)) {
                if ((this.tableOperationInsp != null)) {
                    this.tableOperationInsp.InitVars();
                }
            }
            // The relation indexer by name also returns null when absent, so a set without these
            // relations leaves both fields null.
            this.relationOperationOperationInsp = this.Relations["OperationOperationInsp"];
            this.relationOperationOperationRes = this.Relations["OperationOperationRes"];
        }
        
        /// <summary>
        /// Builds the whole schema in a fixed order: set settings, then the three tables, then the
        /// two foreign key constraints, then the two relations. Constraints and relations reference
        /// columns that exist only after the tables are built, so this order cannot be reversed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // The set name here is also the XML root element name used when the set is written as
            // XML.
            this.DataSetName = "OperationDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/OperationDs.xsd";
            // A fixed en-US locale governs culture-sensitive string comparison and sorting in this
            // set; each table inherits it unless that table is given its own locale.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // Constraints are checked as soon as rows change, so adding a child row whose key has
            // no parent, or a row with a duplicate primary key, throws at that moment.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is created fully, with its columns and primary key, before it is added;
            // the foreign keys below rely on those primary keys being in place.
            this.tableOperation = new OperationDataTable();
            base.Tables.Add(this.tableOperation);
            this.tableOperationRes = new OperationResDataTable();
            base.Tables.Add(this.tableOperationRes);
            this.tableOperationInsp = new OperationInspDataTable();
            base.Tables.Add(this.tableOperationInsp);
            global::System.Data.ForeignKeyConstraint fkc;
            // Foreign key from OperationInsp.OperationInspId as parent to
            // Operation.OperationInspId as child; it is added to the child table, Operation, and
            // it can be added only because the parent column is already the primary key of
            // OperationInsp.
            fkc = new global::System.Data.ForeignKeyConstraint("OperationOperationInsp", new global::System.Data.DataColumn[] {
                        this.tableOperationInsp.OperationInspIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOperation.OperationInspIdColumn});
            this.tableOperation.Constraints.Add(fkc);
            // AcceptRejectRule.None: calling AcceptChanges or RejectChanges on an inspection row
            // is not passed down to the operation rows that point at it.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Deleting an inspection row sets OperationInspId to DBNull in the operation rows that
            // referenced it, instead of deleting them. For example, deleting inspection 5 leaves
            // every operation that held 5 with a null link, and their OperationInspRow then
            // returns null.
            fkc.DeleteRule = global::System.Data.Rule.SetNull;
            // Changing an inspection row's key cascades: operation rows holding the old id are
            // rewritten to the new one, so the link survives renumbering.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Foreign key from Operation.OperationId as parent to OperationRes.OperationId as
            // child, added to the OperationRes table.
            fkc = new global::System.Data.ForeignKeyConstraint("OperationOperationRes", new global::System.Data.DataColumn[] {
                        this.tableOperation.OperationIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableOperationRes.OperationIdColumn});
            this.tableOperationRes.Constraints.Add(fkc);
            // Accepting or rejecting changes on an operation row is likewise not passed down to
            // its resource rows.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Deleting an operation row also deletes every OperationRes row that carries its id,
            // and a change of OperationId cascades to those rows the same way.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Relations are created with createConstraints false because the matching foreign key
            // constraints were already added above; the relations add parent and child navigation
            // between rows and are what GetParentRow and GetChildRows use.
            this.relationOperationOperationInsp = new global::System.Data.DataRelation("OperationOperationInsp", new global::System.Data.DataColumn[] {
                            this.tableOperationInsp.OperationInspIdColumn}, new global::System.Data.DataColumn[] {
                            this.tableOperation.OperationInspIdColumn}, false);
            // Added under the name the row classes use to find it through ParentRelations and
            // ChildRelations.
            this.Relations.Add(this.relationOperationOperationInsp);
            // Second relation, also created without constraints, linking each operation to its
            // resource rows.
            this.relationOperationOperationRes = new global::System.Data.DataRelation("OperationOperationRes", new global::System.Data.DataColumn[] {
                            this.tableOperation.OperationIdColumn}, new global::System.Data.DataColumn[] {
                            this.tableOperationRes.OperationIdColumn}, false);
            this.Relations.Add(this.relationOperationOperationRes);
        }
        
        /// <summary>
        /// Keeps the Operation property out of designer serialization, since InitClass rebuilds the
        /// table; the two methods below do the same for the other tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOperation() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOperationRes() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOperationInsp() {
            return false;
        }
        
        /// <summary>
        /// Only removals matter: after a table or relation is removed, InitVars resets the cached
        /// fields, so a removed table's property returns null instead of a detached table.
        /// Additions are ignored, so a table added later under a matching name is not picked up
        /// until something else calls InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        /// <summary>
        /// Schema provider named by XmlSchemaProviderAttribute: XML serializers call it to describe
        /// this type. It adds the full set schema to xs and returns a complex type whose content is
        /// a wildcard element in the set's namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A fresh instance is created only to obtain the schema and the namespace; it holds no
            // rows.
            OperationDs ds = new OperationDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The complete set schema goes into the caller's schema set, so the wildcard below can
            // be resolved against it.
            xs.Add(ds.GetSchemaSerializable());
            // The wildcard element is restricted to this set's own namespace, which is the
            // namespace InitClass assigns.
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OperationDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are bound by InitClass for a new table and by InitVars after a clone,
            /// merge or deserialization; every typed accessor on OperationRow reads its column
            /// object from these fields.
            /// </summary>
            private global::System.Data.DataColumn columnOperationId;
            private global::System.Data.DataColumn columnOpCode;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnWcId;
            private global::System.Data.DataColumn columnRltOptionFlag;
            private global::System.Data.DataColumn columnSubFlag;
            private global::System.Data.DataColumn columnSVendorCode;
            private global::System.Data.DataColumn columnRemark;
            /// <summary>
            /// Foreign key column pointing at OperationInsp; it is the only column here that the
            /// SetNull delete rule writes to.
            /// </summary>
            private global::System.Data.DataColumn columnOperationInspId;
            /// <summary>
            /// Ufts holds a byte array and is marked read-only in InitClass.
            /// </summary>
            private global::System.Data.DataColumn columnUfts;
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
            private global::System.Data.DataColumn columnVTid;
            private global::System.Data.DataColumn columnReportFlag;
            private global::System.Data.DataColumn columnBFFlag;
            private global::System.Data.DataColumn columnFeeFlag;
            private global::System.Data.DataColumn columnPlanSubFlag;
            private global::System.Data.DataColumn columnDeliveryDays;

            /// <summary>
            /// The table name is set before InitClass so the columns, primary key and defaults are
            /// created in a table already named Operation; BeginInit and EndInit bracket the whole
            /// column setup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationDataTable() {
                this.TableName = "Operation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Creates an empty typed shell named like the given table, used while rebuilding from
            /// a plain DataSet; it adds no columns and relies on a later Merge to supply them. The
            /// source table must belong to a DataSet, since its settings are compared with that
            /// set's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OperationDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Each setting is copied only when the source table overrides its DataSet's value,
                // so a table that inherited the set's case sensitivity, locale or namespace keeps
                // inheriting from the new set. For example, a source table with the same en-US
                // locale as its set leaves Locale unset here.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their names through ToString, not by object reference,
                // so two separate CultureInfo objects for the same culture count as equal.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix is always copied, unlike the three settings above.
                this.Prefix = table.Prefix;
                // Carries over the source table's initial row capacity hint.
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Serialization constructor: the base restores columns and rows from the stored data,
            /// then InitVars binds the typed column fields to those restored columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OperationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column accessors return whatever InitClass or InitVars last stored, so they return
            /// null if the table lacks a column of that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationIdColumn {
                get {
                    return this.columnOperationId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpCodeColumn {
                get {
                    return this.columnOpCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RltOptionFlagColumn {
                get {
                    return this.columnRltOptionFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubFlagColumn {
                get {
                    return this.columnSubFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SVendorCodeColumn {
                get {
                    return this.columnSVendorCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            /// <summary>
            /// Column used by both the OperationOperationInsp constraint and relation as the child
            /// side.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationInspIdColumn {
                get {
                    return this.columnOperationInspId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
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
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReportFlagColumn {
                get {
                    return this.columnReportFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BFFlagColumn {
                get {
                    return this.columnBFFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeeFlagColumn {
                get {
                    return this.columnFeeFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanSubFlagColumn {
                get {
                    return this.columnPlanSubFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeliveryDaysColumn {
                get {
                    return this.columnDeliveryDays;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted that have not been accepted
            /// yet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional access into Rows, cast to the typed row; an index outside 0 to Count
            /// minus 1 throws from the Rows indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow this[int index] {
                get {
                    return ((OperationRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed counterpart of RowChanging; this and the three events below are raised by the
            /// On* overrides after the base has raised its untyped event.
            /// </summary>
            public event OperationRowChangeEventHandler OperationRowChanging;

            public event OperationRowChangeEventHandler OperationRowChanged;

            public event OperationRowChangeEventHandler OperationRowDeleting;

            public event OperationRowChangeEventHandler OperationRowDeleted;

            /// <summary>
            /// Adds a row made with NewOperationRow; a row that already belongs to a table is
            /// refused by Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOperationRow(OperationRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds a row from a value for every column, in declaration order, and adds it in one
            /// call. Slot 0 is null so OperationId keeps its auto-incremented value, and a null
            /// inspection parent stores DBNull in OperationInspId instead of a key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow AddOperationRow(string OpCode, string Description, int WcId, bool RltOptionFlag, bool SubFlag, string SVendorCode, string Remark, OperationInspRow parentOperationInspRowByOperationOperationInsp, byte[] Ufts, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, int VTid, bool ReportFlag, bool BFFlag, bool FeeFlag, bool PlanSubFlag, int DeliveryDays) {
                // NewRow goes through NewRowFromBuilder, so the result is an OperationRow that
                // already holds the column defaults and the next auto-increment id.
                OperationRow rowOperationRow = ((OperationRow)(this.NewRow()));
                // The order must match the column order from InitClass, 32 entries in all;
                // inserting a column there without changing this list would shift every later
                // value into the wrong column. The parent slot reads index 0 of the inspection
                // row, which is its OperationInspId column.
                object[] columnValuesArray = new object[] {
                        null,
                        OpCode,
                        Description,
                        WcId,
                        RltOptionFlag,
                        SubFlag,
                        SVendorCode,
                        Remark,
                        ((parentOperationInspRowByOperationOperationInsp != null) ? parentOperationInspRowByOperationOperationInsp[0] : global::System.Convert.DBNull),
                        Ufts,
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
                        VTid,
                        ReportFlag,
                        BFFlag,
                        FeeFlag,
                        PlanSubFlag,
                        DeliveryDays};
                // Assigning ItemArray overwrites the defaults for every slot given a non-null
                // value. Since every argument except the id is a value, calling this with all
                // flags false still stores false in ReportFlag and FeeFlag despite their true
                // defaults.
                rowOperationRow.ItemArray = columnValuesArray;
                // Adding checks constraints when the table sits in a set with EnforceConstraints
                // on: a non-null OperationInspId must exist in OperationInsp, and a repeated
                // OperationId throws.
                this.Rows.Add(rowOperationRow);
                return rowOperationRow;
            }
            
            /// <summary>
            /// Primary key lookup over OperationId, possible because InitClass marks that column's
            /// UniqueConstraint as the primary key; it returns null when no row has the given id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow FindByOperationId(int OperationId) {
                return ((OperationRow)(this.Rows.Find(new object[] {
                            OperationId})));
            }
            
            /// <summary>
            /// Enumerates Rows directly, so rows marked Deleted but not yet accepted are yielded
            /// too, and reading their current values throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base Clone copies the column schema but no rows into an instance made by
            /// CreateInstance. InitVars then rebinds the column fields to the columns the clone
            /// actually holds, which need not be the ones its own constructor created.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OperationDataTable cln = ((OperationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations such as Clone and Copy produce an OperationDataTable rather
            /// than a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OperationDataTable();
            }
            
            /// <summary>
            /// Rebinds each column field by name. A name missing from Columns leaves that field
            /// null, and any row accessor using it would then fail on the null column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnOperationId = base.Columns["OperationId"];
                this.columnOpCode = base.Columns["OpCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnWcId = base.Columns["WcId"];
                this.columnRltOptionFlag = base.Columns["RltOptionFlag"];
                this.columnSubFlag = base.Columns["SubFlag"];
                this.columnSVendorCode = base.Columns["SVendorCode"];
                this.columnRemark = base.Columns["Remark"];
                this.columnOperationInspId = base.Columns["OperationInspId"];
                this.columnUfts = base.Columns["Ufts"];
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
                this.columnVTid = base.Columns["VTid"];
                this.columnReportFlag = base.Columns["ReportFlag"];
                this.columnBFFlag = base.Columns["BFFlag"];
                this.columnFeeFlag = base.Columns["FeeFlag"];
                this.columnPlanSubFlag = base.Columns["PlanSubFlag"];
                this.columnDeliveryDays = base.Columns["DeliveryDays"];
            }
            
            /// <summary>
            /// Creates all 32 columns as element-mapped columns, in the order AddOperationRow
            /// relies on, then adds the primary key and sets the defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnOperationId = new global::System.Data.DataColumn("OperationId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationId);
                this.columnOpCode = new global::System.Data.DataColumn("OpCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnWcId = new global::System.Data.DataColumn("WcId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcId);
                this.columnRltOptionFlag = new global::System.Data.DataColumn("RltOptionFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRltOptionFlag);
                this.columnSubFlag = new global::System.Data.DataColumn("SubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubFlag);
                this.columnSVendorCode = new global::System.Data.DataColumn("SVendorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSVendorCode);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnOperationInspId = new global::System.Data.DataColumn("OperationInspId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationInspId);
                // Byte-array column; it is the only column in this table with the ReadOnly flag.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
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
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnReportFlag = new global::System.Data.DataColumn("ReportFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportFlag);
                this.columnBFFlag = new global::System.Data.DataColumn("BFFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBFFlag);
                this.columnFeeFlag = new global::System.Data.DataColumn("FeeFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeFlag);
                this.columnPlanSubFlag = new global::System.Data.DataColumn("PlanSubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanSubFlag);
                this.columnDeliveryDays = new global::System.Data.DataColumn("DeliveryDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeliveryDays);
                // The final true makes OperationId the table's primary key, which
                // FindByOperationId and the OperationOperationRes foreign key depend on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OperationDsKey1", new global::System.Data.DataColumn[] {
                                this.columnOperationId}, true));
                // AutoIncrement with the default seed 0 and step 1 numbers the rows added to a new
                // table 0, 1, 2 unless an explicit id is assigned. AllowDBNull false and Unique
                // restate what the primary key already requires.
                this.columnOperationId.AutoIncrement = true;
                this.columnOperationId.AllowDBNull = false;
                this.columnOperationId.Unique = true;
                // Defaults apply to rows made by NewOperationRow before any assignment; for
                // example a fresh row reads RltOptionFlag false, SubFlag false, ReportFlag true,
                // FeeFlag true, BFFlag false, PlanSubFlag false, VTid 0 and DeliveryDays 0, while
                // the string and date columns start as DBNull.
                this.columnRltOptionFlag.DefaultValue = false;
                this.columnSubFlag.DefaultValue = false;
                // Ufts is marked read-only; DataRow applies that flag whenever the column is
                // assigned through the row indexer, including the Ufts setter on OperationRow.
                this.columnUfts.ReadOnly = true;
                this.columnVTid.DefaultValue = 0;
                this.columnReportFlag.DefaultValue = true;
                this.columnBFFlag.DefaultValue = false;
                this.columnFeeFlag.DefaultValue = true;
                this.columnPlanSubFlag.DefaultValue = false;
                this.columnDeliveryDays.DefaultValue = 0;
            }
            
            /// <summary>
            /// Returns a detached typed row with the defaults filled in; it joins the table only
            /// through AddOperationRow or Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow NewOperationRow() {
                return ((OperationRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base calls this for every new row, so every row in this table is an OperationRow
            /// and the casts elsewhere in this file hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OperationRow(builder);
            }
            
            /// <summary>
            /// Tells the base which element type to use for row arrays, which is why GetChildRows
            /// on an OperationInspRow can be cast to OperationRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OperationRow);
            }
            
            /// <summary>
            /// The base handler runs first and raises the untyped RowChanged event; the typed event
            /// follows with the same row and the same action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OperationRowChanged != null)) {
                    this.OperationRowChanged(this, new OperationRowChangeEvent(((OperationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same order for RowChanging: the untyped event fires first, then the typed one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OperationRowChanging != null)) {
                    this.OperationRowChanging(this, new OperationRowChangeEvent(((OperationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same pattern for deletions that have completed; the row passed is in the Deleted
            /// state at this point.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OperationRowDeleted != null)) {
                    this.OperationRowDeleted(this, new OperationRowChangeEvent(((OperationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a row is deleted; handlers here still see the row's values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OperationRowDeleting != null)) {
                    this.OperationRowDeleting(this, new OperationRowChangeEvent(((OperationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removing a row is the same as deleting it and accepting the change: the row leaves
            /// the table instead of staying marked Deleted, and the cascade rule still deletes its
            /// OperationRes rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOperationRow(OperationRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the table on its own: it registers the whole set's XSD in xs and
            /// describes the table's XML as optional inline schema elements followed by one
            /// DiffGram element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh set is built only to get the schema and namespace for the fixed
                // attribute below.
                OperationDs ds = new OperationDs();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // Zero or more elements from the XML Schema namespace, checked laxly, carry an
                // inline schema when one is present.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // MinOccurs 1 makes the DiffGram element required after any inline schema
                // elements.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                // Fixed attributes record the set's namespace and the typed table class name so a
                // reader of the schema can map the XML back to OperationDataTable.
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "OperationDataTable";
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
        public class OperationResDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields behind every OperationResRow accessor, bound by InitClass or InitVars;
            /// the fourteen columns appear here in the same order AddOperationResRow fills them.
            /// </summary>
            private global::System.Data.DataColumn columnOperationResId;
            
            /// <summary>
            /// Foreign key column that must match an existing Operation.OperationId while
            /// constraints are enforced; it never accepts DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnOperationId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnResId;
            
            private global::System.Data.DataColumn columnBaseType;
            
            private global::System.Data.DataColumn columnBaseQtyN;
            
            private global::System.Data.DataColumn columnBaseQtyD;
            
            private global::System.Data.DataColumn columnPlanFlag;
            
            private global::System.Data.DataColumn columnResActivity;
            
            /// <summary>
            /// Byte-array column, marked read-only in InitClass like the Ufts columns of the other
            /// two tables.
            /// </summary>
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnVTid;
            
            private global::System.Data.DataColumn columnResQty;
            
            private global::System.Data.DataColumn columnEffRate;
            
            private global::System.Data.DataColumn columnFeeType;
            
            /// <summary>
            /// Names the table OperationRes before InitClass adds the columns, key and defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationResDataTable() {
                this.TableName = "OperationRes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Same shell rule as the Operation table: only the settings that differ from the
            /// source table's DataSet are copied, and columns arrive through a later Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OperationResDataTable(global::System.Data.DataTable table) {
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
            /// Binds the column fields after the base has restored this table's columns and rows
            /// from serialized data.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OperationResDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationResIdColumn {
                get {
                    return this.columnOperationResId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationIdColumn {
                get {
                    return this.columnOperationId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResIdColumn {
                get {
                    return this.columnResId;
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
            public global::System.Data.DataColumn PlanFlagColumn {
                get {
                    return this.columnPlanFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResActivityColumn {
                get {
                    return this.columnResActivity;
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
            public global::System.Data.DataColumn ResQtyColumn {
                get {
                    return this.columnResQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EffRateColumn {
                get {
                    return this.columnEffRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeeTypeColumn {
                get {
                    return this.columnFeeType;
                }
            }
            
            /// <summary>
            /// Row count including rows marked Deleted but not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional typed access; throws for an index outside the row range.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationResRow this[int index] {
                get {
                    return ((OperationResRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed row events, each raised right after the matching untyped base event.
            /// </summary>
            public event OperationResRowChangeEventHandler OperationResRowChanging;
            
            public event OperationResRowChangeEventHandler OperationResRowChanged;

            public event OperationResRowChangeEventHandler OperationResRowDeleting;
            
            public event OperationResRowChangeEventHandler OperationResRowDeleted;

            /// <summary>
            /// Adds a row made with NewOperationResRow; its OperationId must already exist in the
            /// Operation table of the same set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOperationResRow(OperationResRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Slot 0 is null so OperationResId auto-increments, and slot 1 takes the parent's
            /// first column, which is its OperationId. A null parent throws NullReferenceException
            /// at that index before any row is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationResRow AddOperationResRow(OperationRow parentOperationRowByOperationOperationRes, int SortSeq, int ResId, byte BaseType, decimal BaseQtyN, decimal BaseQtyD, byte PlanFlag, string ResActivity, byte[] Ufts, int VTid, decimal ResQty, decimal EffRate, byte FeeType) {
                OperationResRow rowOperationResRow = ((OperationResRow)(this.NewRow()));
                // Fourteen values in InitClass column order; assigning them replaces defaults such
                // as BaseQtyN 1 and FeeType 1 with the arguments given.
                object[] columnValuesArray = new object[] {
                        null,
                        parentOperationRowByOperationOperationRes[0],
                        SortSeq,
                        ResId,
                        BaseType,
                        BaseQtyN,
                        BaseQtyD,
                        PlanFlag,
                        ResActivity,
                        Ufts,
                        VTid,
                        ResQty,
                        EffRate,
                        FeeType};
                rowOperationResRow.ItemArray = columnValuesArray;
                // Adding checks the foreign key, so the parent row has to be in the Operation
                // table of the same set already.
                this.Rows.Add(rowOperationResRow);
                return rowOperationResRow;
            }
            
            /// <summary>
            /// Finds a row by its OperationResId primary key; returns null when no row has that id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationResRow FindByOperationResId(int OperationResId) {
                return ((OperationResRow)(this.Rows.Find(new object[] {
                            OperationResId})));
            }
            
            /// <summary>
            /// Yields every row in Rows, Deleted ones included until changes are accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Rebinds the clone's column fields to the columns it actually holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OperationResDataTable cln = ((OperationResDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes base operations produce an OperationResDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OperationResDataTable();
            }
            
            /// <summary>
            /// Rebinds all fourteen column fields by name; a missing name leaves that field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnOperationResId = base.Columns["OperationResId"];
                this.columnOperationId = base.Columns["OperationId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnResId = base.Columns["ResId"];
                this.columnBaseType = base.Columns["BaseType"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnPlanFlag = base.Columns["PlanFlag"];
                this.columnResActivity = base.Columns["ResActivity"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnVTid = base.Columns["VTid"];
                this.columnResQty = base.Columns["ResQty"];
                this.columnEffRate = base.Columns["EffRate"];
                this.columnFeeType = base.Columns["FeeType"];
            }
            
            /// <summary>
            /// Defines the columns in AddOperationResRow order, makes OperationResId the primary
            /// key, then sets null rules and defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnOperationResId = new global::System.Data.DataColumn("OperationResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationResId);
                this.columnOperationId = new global::System.Data.DataColumn("OperationId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnResId = new global::System.Data.DataColumn("ResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResId);
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnBaseQtyN = new global::System.Data.DataColumn("BaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
                this.columnBaseQtyD = new global::System.Data.DataColumn("BaseQtyD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnPlanFlag = new global::System.Data.DataColumn("PlanFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanFlag);
                this.columnResActivity = new global::System.Data.DataColumn("ResActivity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResActivity);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnResQty = new global::System.Data.DataColumn("ResQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResQty);
                this.columnEffRate = new global::System.Data.DataColumn("EffRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffRate);
                this.columnFeeType = new global::System.Data.DataColumn("FeeType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeType);
                // OperationResId becomes the primary key that FindByOperationResId searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OperationDsKey2", new global::System.Data.DataColumn[] {
                                this.columnOperationResId}, true));
                // Auto-increment from seed 0 with step 1: the first three rows added to a new
                // table get ids 0, 1 and 2.
                this.columnOperationResId.AutoIncrement = true;
                this.columnOperationResId.AllowDBNull = false;
                this.columnOperationResId.Unique = true;
                // OperationId may not be DBNull, so every resource row must name an operation;
                // together with the foreign key this means it must name an existing one.
                this.columnOperationId.AllowDBNull = false;
                // Defaults on a fresh NewOperationResRow row: SortSeq 0, BaseType 1, BaseQtyN 1,
                // BaseQtyD 1, PlanFlag 1, VTid 0 and FeeType 1; ResId, ResActivity, ResQty and
                // EffRate start as DBNull.
                this.columnSortSeq.DefaultValue = 0;
                this.columnBaseType.DefaultValue = ((byte)(1));
                this.columnBaseQtyN.DefaultValue = new decimal(1);
                this.columnBaseQtyD.DefaultValue = new decimal(1);
                this.columnPlanFlag.DefaultValue = ((byte)(1));
                // The Ufts column is read-only, so assignments to it through the row indexer are
                // subject to DataRow's read-only check.
                this.columnUfts.ReadOnly = true;
                // VTid is required but defaults to 0, so a new row satisfies the rule without an
                // explicit value.
                this.columnVTid.AllowDBNull = false;
                this.columnVTid.DefaultValue = 0;
                this.columnFeeType.DefaultValue = ((byte)(1));
            }
            
            /// <summary>
            /// Returns a detached OperationResRow with defaults; it is added through
            /// AddOperationResRow or Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationResRow NewOperationResRow() {
                return ((OperationResRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row of this table an OperationResRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OperationResRow(builder);
            }
            
            /// <summary>
            /// Supplies the element type for row arrays, so OperationRow.GetOperationResRows can
            /// cast its result.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OperationResRow);
            }
            
            /// <summary>
            /// Untyped RowChanged first, then the typed event with the same row and action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OperationResRowChanged != null)) {
                    this.OperationResRowChanged(this, new OperationResRowChangeEvent(((OperationResRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OperationResRowChanging != null)) {
                    this.OperationResRowChanging(this, new OperationResRowChangeEvent(((OperationResRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Untyped RowDeleted first, then the typed deleted event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OperationResRowDeleted != null)) {
                    this.OperationResRowDeleted(this, new OperationResRowChangeEvent(((OperationResRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OperationResRowDeleting != null)) {
                    this.OperationResRowDeleting(this, new OperationResRowChangeEvent(((OperationResRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Delete plus accept in one step; the row leaves the table rather than staying marked
            /// Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOperationResRow(OperationResRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Table schema provider with the same structure as the Operation table's: the whole
            /// set schema goes into xs, then optional inline schema elements, a required DiffGram
            /// element and two fixed attributes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OperationDs ds = new OperationDs();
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
                // The fixed tableTypeName names this class so the XML maps back to
                // OperationResDataTable.
                attribute2.FixedValue = "OperationResDataTable";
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
        public class OperationInspDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields behind every OperationInspRow accessor; OperationInspId is the key
            /// that Operation rows reference.
            /// </summary>
            private global::System.Data.DataColumn columnOperationInspId;
            
            private global::System.Data.DataColumn columnQTMethod;
            
            private global::System.Data.DataColumn columnDtMethod;
            
            private global::System.Data.DataColumn columnDtRate;
            
            private global::System.Data.DataColumn columnDtNum;
            
            private global::System.Data.DataColumn columnDtStyle;
            
            private global::System.Data.DataColumn columnQcProjectId;
            
            private global::System.Data.DataColumn columnQtLevel;
            
            private global::System.Data.DataColumn columnAqlVal;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnVTid;
            
            private global::System.Data.DataColumn columnOpTransType;
            
            private global::System.Data.DataColumn columnCruleCode;

            private global::System.Data.DataColumn columnItestRule;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationInspDataTable() {
                // Names the table OperationInsp before the columns, key and defaults are built.
                this.TableName = "OperationInsp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OperationInspDataTable(global::System.Data.DataTable table) {
                // Copies only settings that differ from the source table's DataSet; columns come
                // from a later Merge.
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
            protected OperationInspDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // Binds the column fields after the base has restored the table from serialized
                // data.
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationInspIdColumn {
                get {
                    return this.columnOperationInspId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QTMethodColumn {
                get {
                    return this.columnQTMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtMethodColumn {
                get {
                    return this.columnDtMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtRateColumn {
                get {
                    return this.columnDtRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtNumColumn {
                get {
                    return this.columnDtNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtStyleColumn {
                get {
                    return this.columnDtStyle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcProjectIdColumn {
                get {
                    return this.columnQcProjectId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtLevelColumn {
                get {
                    return this.columnQtLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AqlValColumn {
                get {
                    return this.columnAqlVal;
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
            public global::System.Data.DataColumn OpTransTypeColumn {
                get {
                    return this.columnOpTransType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CruleCodeColumn {
                get {
                    return this.columnCruleCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItestRuleColumn {
                get {
                    return this.columnItestRule;
                }
            }
            
            /// <summary>
            /// Row count including Deleted rows not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Positional typed access; throws for an index outside the row range.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationInspRow this[int index] {
                get {
                    return ((OperationInspRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed row events, raised after the base's untyped ones.
            /// </summary>
            public event OperationInspRowChangeEventHandler OperationInspRowChanging;

            public event OperationInspRowChangeEventHandler OperationInspRowChanged;

            public event OperationInspRowChangeEventHandler OperationInspRowDeleting;

            public event OperationInspRowChangeEventHandler OperationInspRowDeleted;

            /// <summary>
            /// Adds a row made with NewOperationInspRow; it has no parent to check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOperationInspRow(OperationInspRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and adds an inspection row in one call; slot 0 is null so OperationInspId
            /// auto-increments, and the other thirteen values replace the column defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationInspRow AddOperationInspRow(int QTMethod, int DtMethod, decimal DtRate, decimal DtNum, short DtStyle, int QcProjectId, short QtLevel, string AqlVal, byte[] Ufts, int VTid, byte OpTransType, string CruleCode, byte ItestRule) {
                OperationInspRow rowOperationInspRow = ((OperationInspRow)(this.NewRow()));
                // Fourteen values in InitClass column order; no parent row is involved because
                // this table is the parent side of its only relation.
                object[] columnValuesArray = new object[] {
                        null,
                        QTMethod,
                        DtMethod,
                        DtRate,
                        DtNum,
                        DtStyle,
                        QcProjectId,
                        QtLevel,
                        AqlVal,
                        Ufts,
                        VTid,
                        OpTransType,
                        CruleCode,
                        ItestRule};
                rowOperationInspRow.ItemArray = columnValuesArray;
                // Only the primary key is checked on add, since no foreign key points from this
                // table to another.
                this.Rows.Add(rowOperationInspRow);
                return rowOperationInspRow;
            }
            
            /// <summary>
            /// Finds a row by its OperationInspId primary key; returns null when none matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationInspRow FindByOperationInspId(int OperationInspId) {
                return ((OperationInspRow)(this.Rows.Find(new object[] {
                            OperationInspId})));
            }
            
            /// <summary>
            /// Yields every row in Rows, Deleted ones included until changes are accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Rebinds the clone's column fields to the columns it actually holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OperationInspDataTable cln = ((OperationInspDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes base operations produce an OperationInspDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OperationInspDataTable();
            }
            
            /// <summary>
            /// Rebinds the fourteen column fields by name; a missing name leaves that field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnOperationInspId = base.Columns["OperationInspId"];
                this.columnQTMethod = base.Columns["QTMethod"];
                this.columnDtMethod = base.Columns["DtMethod"];
                this.columnDtRate = base.Columns["DtRate"];
                this.columnDtNum = base.Columns["DtNum"];
                this.columnDtStyle = base.Columns["DtStyle"];
                this.columnQcProjectId = base.Columns["QcProjectId"];
                this.columnQtLevel = base.Columns["QtLevel"];
                this.columnAqlVal = base.Columns["AqlVal"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnVTid = base.Columns["VTid"];
                this.columnOpTransType = base.Columns["OpTransType"];
                this.columnCruleCode = base.Columns["CruleCode"];
                this.columnItestRule = base.Columns["ItestRule"];
            }
            
            /// <summary>
            /// Defines the columns in AddOperationInspRow order, makes OperationInspId the primary
            /// key, then sets null rules and defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnOperationInspId = new global::System.Data.DataColumn("OperationInspId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationInspId);
                this.columnQTMethod = new global::System.Data.DataColumn("QTMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQTMethod);
                this.columnDtMethod = new global::System.Data.DataColumn("DtMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtMethod);
                this.columnDtRate = new global::System.Data.DataColumn("DtRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtRate);
                this.columnDtNum = new global::System.Data.DataColumn("DtNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtNum);
                this.columnDtStyle = new global::System.Data.DataColumn("DtStyle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtStyle);
                this.columnQcProjectId = new global::System.Data.DataColumn("QcProjectId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcProjectId);
                this.columnQtLevel = new global::System.Data.DataColumn("QtLevel", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtLevel);
                this.columnAqlVal = new global::System.Data.DataColumn("AqlVal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAqlVal);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnOpTransType = new global::System.Data.DataColumn("OpTransType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpTransType);
                this.columnCruleCode = new global::System.Data.DataColumn("CruleCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCruleCode);
                this.columnItestRule = new global::System.Data.DataColumn("ItestRule", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItestRule);
                // OperationInspId becomes the primary key; the OperationOperationInsp foreign key
                // can only be added to Operation because of it.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OperationDsKey3", new global::System.Data.DataColumn[] {
                                this.columnOperationInspId}, true));
                // Auto-increment from seed 0 with step 1, so a new table numbers its inspection
                // rows 0, 1, 2.
                this.columnOperationInspId.AutoIncrement = true;
                this.columnOperationInspId.AllowDBNull = false;
                this.columnOperationInspId.Unique = true;
                // Defaults on a fresh row: QTMethod 1, VTid 0, OpTransType 1 and ItestRule 1; the
                // remaining columns start as DBNull.
                this.columnQTMethod.DefaultValue = 1;
                // Ufts is read-only here as well.
                this.columnUfts.ReadOnly = true;
                // VTid is required but defaults to 0, so a new row is valid without setting it.
                this.columnVTid.AllowDBNull = false;
                this.columnVTid.DefaultValue = 0;
                this.columnOpTransType.DefaultValue = ((byte)(1));
                this.columnItestRule.DefaultValue = ((byte)(1));
            }
            
            /// <summary>
            /// Returns a detached OperationInspRow with defaults filled in.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationInspRow NewOperationInspRow() {
                return ((OperationInspRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row of this table an OperationInspRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OperationInspRow(builder);
            }
            
            /// <summary>
            /// Supplies the element type for row arrays created by the base.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OperationInspRow);
            }
            
            /// <summary>
            /// Untyped RowChanged first, then the typed event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OperationInspRowChanged != null)) {
                    this.OperationInspRowChanged(this, new OperationInspRowChangeEvent(((OperationInspRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OperationInspRowChanging != null)) {
                    this.OperationInspRowChanging(this, new OperationInspRowChangeEvent(((OperationInspRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OperationInspRowDeleted != null)) {
                    this.OperationInspRowDeleted(this, new OperationInspRowChangeEvent(((OperationInspRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Untyped RowDeleting first, then the typed event, while the row's values are still
            /// readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OperationInspRowDeleting != null)) {
                    this.OperationInspRowDeleting(this, new OperationInspRowChangeEvent(((OperationInspRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removing an inspection row sets OperationInspId to DBNull in the Operation rows that
            /// pointed at it, through the SetNull delete rule, and then detaches the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOperationInspRow(OperationInspRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Table schema provider with the same structure as the other two tables' providers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                OperationDs ds = new OperationDs();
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
                // The fixed tableTypeName names this class so the XML maps back to
                // OperationInspDataTable.
                attribute2.FixedValue = "OperationInspDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OperationRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning typed table, cached at construction so each accessor reaches its column
            /// objects without casting Table again.
            /// </summary>
            private OperationDataTable tableOperation;

            /// <summary>
            /// Only NewRowFromBuilder creates these rows, so Table is always an OperationDataTable
            /// when this constructor runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OperationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOperation = ((OperationDataTable)(this.Table));
            }
            
            /// <summary>
            /// No guard here: OperationId disallows DBNull and every row gets an auto-increment
            /// value when it is created.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OperationId {
                get {
                    return ((int)(this[this.tableOperation.OperationIdColumn]));
                }
                set {
                    this[this.tableOperation.OperationIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reading DBNull makes the cast throw InvalidCastException, which is rethrown as
            /// StrongTypingException with a message naming the table and the column; call
            /// IsOpCodeNull first to avoid it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpCode {
                get {
                    try {
                        return ((string)(this[this.tableOperation.OpCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“OpCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.OpCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableOperation.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Description”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.DescriptionColumn] = value;
                }
            }
            
            /// <summary>
            /// Value-typed columns behave the same way: a DBNull WcId throws StrongTypingException
            /// instead of returning 0, while a row filled by AddOperationRow always has a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcId {
                get {
                    try {
                        return ((int)(this[this.tableOperation.WcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“WcId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.WcIdColumn] = value;
                }
            }
            
            /// <summary>
            /// RltOptionFlag defaults to false, so a fresh row reads false until it is set or
            /// explicitly nulled.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool RltOptionFlag {
                get {
                    try {
                        return ((bool)(this[this.tableOperation.RltOptionFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“RltOptionFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.RltOptionFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SubFlag {
                get {
                    try {
                        return ((bool)(this[this.tableOperation.SubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“SubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.SubFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SVendorCode {
                get {
                    try {
                        return ((string)(this[this.tableOperation.SVendorCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“SVendorCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.SVendorCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableOperation.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// Foreign key to OperationInsp. After the parent inspection row is deleted, the
            /// SetNull rule leaves DBNull here and this getter throws; the setter must use an id
            /// that exists in OperationInsp while constraints are enforced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OperationInspId {
                get {
                    try {
                        return ((int)(this[this.tableOperation.OperationInspIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“OperationInspId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.OperationInspIdColumn] = value;
                }
            }
            
            /// <summary>
            /// The Ufts column is read-only, so this setter's assignment is subject to DataRow's
            /// read-only check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableOperation.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.UftsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Define26 and Define27 hold double values; with no default they start as DBNull and
            /// throw until set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableOperation.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableOperation.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableOperation.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableOperation.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableOperation.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime column with no default, so a fresh row reads DBNull here and the getter
            /// throws until a date is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOperation.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOperation.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// VTid defaults to 0 but allows DBNull in this table, so its getter keeps the guard,
            /// unlike the VTid getters of OperationRes and OperationInsp rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tableOperation.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// ReportFlag defaults to true on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReportFlag {
                get {
                    try {
                        return ((bool)(this[this.tableOperation.ReportFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“ReportFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.ReportFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BFFlag {
                get {
                    try {
                        return ((bool)(this[this.tableOperation.BFFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“BFFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.BFFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool FeeFlag {
                get {
                    try {
                        return ((bool)(this[this.tableOperation.FeeFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“FeeFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.FeeFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PlanSubFlag {
                get {
                    try {
                        return ((bool)(this[this.tableOperation.PlanSubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“PlanSubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.PlanSubFlagColumn] = value;
                }
            }

            /// <summary>
            /// DeliveryDays defaults to 0 on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeliveryDays {
                get {
                    try {
                        return ((int)(this[this.tableOperation.DeliveryDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“DeliveryDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperation.DeliveryDaysColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates the OperationOperationInsp relation by name: returns the inspection row
            /// whose id equals this row's OperationInspId, or null when that value is DBNull. The
            /// setter copies the given parent's key into OperationInspId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationInspRow OperationInspRow {
                get {
                    return ((OperationInspRow)(this.GetParentRow(this.Table.ParentRelations["OperationOperationInsp"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OperationOperationInsp"]);
                }
            }
            
            /// <summary>
            /// Each nullable column has an Is...Null and Set...Null pair; the Set method stores
            /// DBNull, which the matching typed getter then refuses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpCodeNull() {
                return this.IsNull(this.tableOperation.OpCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpCodeNull() {
                this[this.tableOperation.OpCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableOperation.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableOperation.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tableOperation.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tableOperation.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRltOptionFlagNull() {
                return this.IsNull(this.tableOperation.RltOptionFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRltOptionFlagNull() {
                this[this.tableOperation.RltOptionFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubFlagNull() {
                return this.IsNull(this.tableOperation.SubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubFlagNull() {
                this[this.tableOperation.SubFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSVendorCodeNull() {
                return this.IsNull(this.tableOperation.SVendorCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSVendorCodeNull() {
                this[this.tableOperation.SVendorCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableOperation.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableOperation.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True after the parent inspection was deleted, since the SetNull rule writes DBNull
            /// here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOperationInspIdNull() {
                return this.IsNull(this.tableOperation.OperationInspIdColumn);
            }
            
            /// <summary>
            /// Storing DBNull unlinks the operation from its inspection; OperationInspRow then
            /// returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOperationInspIdNull() {
                this[this.tableOperation.OperationInspIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True for a fresh row, since Ufts has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableOperation.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableOperation.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableOperation.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableOperation.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableOperation.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableOperation.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableOperation.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableOperation.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableOperation.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableOperation.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableOperation.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableOperation.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableOperation.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableOperation.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableOperation.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableOperation.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableOperation.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableOperation.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableOperation.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableOperation.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableOperation.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableOperation.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableOperation.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableOperation.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableOperation.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableOperation.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableOperation.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableOperation.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableOperation.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableOperation.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableOperation.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableOperation.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableOperation.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableOperation.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tableOperation.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableOperation.VTidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportFlagNull() {
                return this.IsNull(this.tableOperation.ReportFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportFlagNull() {
                this[this.tableOperation.ReportFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBFFlagNull() {
                return this.IsNull(this.tableOperation.BFFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBFFlagNull() {
                this[this.tableOperation.BFFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeFlagNull() {
                return this.IsNull(this.tableOperation.FeeFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeFlagNull() {
                this[this.tableOperation.FeeFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanSubFlagNull() {
                return this.IsNull(this.tableOperation.PlanSubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanSubFlagNull() {
                this[this.tableOperation.PlanSubFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeliveryDaysNull() {
                return this.IsNull(this.tableOperation.DeliveryDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeliveryDaysNull() {
                this[this.tableOperation.DeliveryDaysColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns this operation's resource rows through the OperationOperationRes relation,
            /// or an empty array when there are none; the cast works because the OperationRes
            /// table's GetRowType supplies the array's element type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationResRow[] GetOperationResRows() {
                return ((OperationResRow[])(this.GetChildRows(this.Table.ChildRelations["OperationOperationRes"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OperationResRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning OperationRes table, cached when the row is built.
            /// </summary>
            private OperationResDataTable tableOperationRes;
            
            /// <summary>
            /// Only OperationResDataTable.NewRowFromBuilder creates these rows, so the cast to the
            /// typed table holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OperationResRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOperationRes = ((OperationResDataTable)(this.Table));
            }
            
            /// <summary>
            /// Primary key; it never holds DBNull, so the getter has no guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OperationResId {
                get {
                    return ((int)(this[this.tableOperationRes.OperationResIdColumn]));
                }
                set {
                    this[this.tableOperationRes.OperationResIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Foreign key to the owning operation; it disallows DBNull, and setting an id with no
            /// Operation row throws while constraints are enforced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OperationId {
                get {
                    return ((int)(this[this.tableOperationRes.OperationIdColumn]));
                }
                set {
                    this[this.tableOperationRes.OperationIdColumn] = value;
                }
            }
            
            /// <summary>
            /// SortSeq defaults to 0; after SetSortSeqNull the getter throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableOperationRes.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.SortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResId {
                get {
                    try {
                        return ((int)(this[this.tableOperationRes.ResIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“ResId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.ResIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BaseType {
                get {
                    try {
                        return ((byte)(this[this.tableOperationRes.BaseTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“BaseType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.BaseTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// BaseQtyN and BaseQtyD both default to 1 on a fresh row; each throws
            /// StrongTypingException once set to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tableOperationRes.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.BaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyD {
                get {
                    try {
                        return ((decimal)(this[this.tableOperationRes.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.BaseQtyDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte PlanFlag {
                get {
                    try {
                        return ((byte)(this[this.tableOperationRes.PlanFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“PlanFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.PlanFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResActivity {
                get {
                    try {
                        return ((string)(this[this.tableOperationRes.ResActivityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“ResActivity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.ResActivityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableOperationRes.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// VTid is non-nullable in this table, so its getter has no guard and the row has no
            /// IsVTidNull method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    return ((int)(this[this.tableOperationRes.VTidColumn]));
                }
                set {
                    this[this.tableOperationRes.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// ResQty has no default, so it reads DBNull and throws until a value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ResQty {
                get {
                    try {
                        return ((decimal)(this[this.tableOperationRes.ResQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“ResQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.ResQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal EffRate {
                get {
                    try {
                        return ((decimal)(this[this.tableOperationRes.EffRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“EffRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.EffRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FeeType {
                get {
                    try {
                        return ((byte)(this[this.tableOperationRes.FeeTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationRes”中列“FeeType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationRes.FeeTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Parent operation through the OperationOperationRes relation; the setter rewrites
            /// OperationId to the given row's key, and passing null would write DBNull, which
            /// OperationId does not allow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow OperationRow {
                get {
                    return ((OperationRow)(this.GetParentRow(this.Table.ParentRelations["OperationOperationRes"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OperationOperationRes"]);
                }
            }
            
            /// <summary>
            /// Null helpers exist only for the nullable columns; OperationResId, OperationId and
            /// VTid have none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableOperationRes.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableOperationRes.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResIdNull() {
                return this.IsNull(this.tableOperationRes.ResIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResIdNull() {
                this[this.tableOperationRes.ResIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseTypeNull() {
                return this.IsNull(this.tableOperationRes.BaseTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseTypeNull() {
                this[this.tableOperationRes.BaseTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tableOperationRes.BaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                this[this.tableOperationRes.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                return this.IsNull(this.tableOperationRes.BaseQtyDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                this[this.tableOperationRes.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanFlagNull() {
                return this.IsNull(this.tableOperationRes.PlanFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanFlagNull() {
                this[this.tableOperationRes.PlanFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResActivityNull() {
                return this.IsNull(this.tableOperationRes.ResActivityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResActivityNull() {
                this[this.tableOperationRes.ResActivityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True for a fresh row, since Ufts has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableOperationRes.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableOperationRes.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResQtyNull() {
                return this.IsNull(this.tableOperationRes.ResQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResQtyNull() {
                this[this.tableOperationRes.ResQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffRateNull() {
                return this.IsNull(this.tableOperationRes.EffRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffRateNull() {
                this[this.tableOperationRes.EffRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeTypeNull() {
                return this.IsNull(this.tableOperationRes.FeeTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeTypeNull() {
                this[this.tableOperationRes.FeeTypeColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OperationInspRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Owning OperationInsp table, cached when the row is built.
            /// </summary>
            private OperationInspDataTable tableOperationInsp;
            
            /// <summary>
            /// Only OperationInspDataTable.NewRowFromBuilder creates these rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OperationInspRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOperationInsp = ((OperationInspDataTable)(this.Table));
            }
            
            /// <summary>
            /// Primary key; never DBNull, so the getter has no guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OperationInspId {
                get {
                    return ((int)(this[this.tableOperationInsp.OperationInspIdColumn]));
                }
                set {
                    this[this.tableOperationInsp.OperationInspIdColumn] = value;
                }
            }
            
            /// <summary>
            /// QTMethod defaults to 1; after SetQTMethodNull the getter throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QTMethod {
                get {
                    try {
                        return ((int)(this[this.tableOperationInsp.QTMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“QTMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.QTMethodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DtMethod {
                get {
                    try {
                        return ((int)(this[this.tableOperationInsp.DtMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“DtMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.DtMethodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DtRate {
                get {
                    try {
                        return ((decimal)(this[this.tableOperationInsp.DtRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“DtRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.DtRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DtNum {
                get {
                    try {
                        return ((decimal)(this[this.tableOperationInsp.DtNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“DtNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.DtNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DtStyle {
                get {
                    try {
                        return ((short)(this[this.tableOperationInsp.DtStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“DtStyle”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.DtStyleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QcProjectId {
                get {
                    try {
                        return ((int)(this[this.tableOperationInsp.QcProjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“QcProjectId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.QcProjectIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short QtLevel {
                get {
                    try {
                        return ((short)(this[this.tableOperationInsp.QtLevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“QtLevel”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.QtLevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AqlVal {
                get {
                    try {
                        return ((string)(this[this.tableOperationInsp.AqlValColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“AqlVal”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.AqlValColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableOperationInsp.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// VTid is non-nullable in this table, so its getter has no guard and there is no null
            /// helper for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    return ((int)(this[this.tableOperationInsp.VTidColumn]));
                }
                set {
                    this[this.tableOperationInsp.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// OpTransType defaults to 1 on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpTransType {
                get {
                    try {
                        return ((byte)(this[this.tableOperationInsp.OpTransTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“OpTransType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.OpTransTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CruleCode {
                get {
                    try {
                        return ((string)(this[this.tableOperationInsp.CruleCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“CruleCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.CruleCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// ItestRule defaults to 1 on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ItestRule {
                get {
                    try {
                        return ((byte)(this[this.tableOperationInsp.ItestRuleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OperationInsp”中列“ItestRule”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOperationInsp.ItestRuleColumn] = value;
                }
            }
            
            /// <summary>
            /// Null helpers cover every column except OperationInspId and VTid, the two that
            /// disallow DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQTMethodNull() {
                return this.IsNull(this.tableOperationInsp.QTMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQTMethodNull() {
                this[this.tableOperationInsp.QTMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtMethodNull() {
                return this.IsNull(this.tableOperationInsp.DtMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtMethodNull() {
                this[this.tableOperationInsp.DtMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtRateNull() {
                return this.IsNull(this.tableOperationInsp.DtRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtRateNull() {
                this[this.tableOperationInsp.DtRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtNumNull() {
                return this.IsNull(this.tableOperationInsp.DtNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtNumNull() {
                this[this.tableOperationInsp.DtNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtStyleNull() {
                return this.IsNull(this.tableOperationInsp.DtStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtStyleNull() {
                this[this.tableOperationInsp.DtStyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcProjectIdNull() {
                return this.IsNull(this.tableOperationInsp.QcProjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcProjectIdNull() {
                this[this.tableOperationInsp.QcProjectIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtLevelNull() {
                return this.IsNull(this.tableOperationInsp.QtLevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtLevelNull() {
                this[this.tableOperationInsp.QtLevelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAqlValNull() {
                return this.IsNull(this.tableOperationInsp.AqlValColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAqlValNull() {
                this[this.tableOperationInsp.AqlValColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableOperationInsp.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableOperationInsp.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpTransTypeNull() {
                return this.IsNull(this.tableOperationInsp.OpTransTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpTransTypeNull() {
                this[this.tableOperationInsp.OpTransTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCruleCodeNull() {
                return this.IsNull(this.tableOperationInsp.CruleCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCruleCodeNull() {
                this[this.tableOperationInsp.CruleCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItestRuleNull() {
                return this.IsNull(this.tableOperationInsp.ItestRuleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItestRuleNull() {
                this[this.tableOperationInsp.ItestRuleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Operations pointing at this inspection through OperationOperationInsp, or an empty
            /// array when none do; several operations can share one inspection row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow[] GetOperationRows() {
                return ((OperationRow[])(this.GetChildRows(this.Table.ChildRelations["OperationOperationInsp"])));
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OperationRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row and action are fixed at construction and exposed only through getters.
            /// </summary>
            private OperationRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Built by the table's On* overrides from the base event's row, cast to OperationRow,
            /// and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRowChangeEvent(OperationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction passed by the base event, for example Add when a row first joins
            /// the table, Change on edits and Delete on deletion.
            /// </summary>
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
        public class OperationResRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row and action are fixed at construction and exposed only through getters.
            /// </summary>
            private OperationResRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Built by the OperationRes table's On* overrides from the base event's row and
            /// action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationResRowChangeEvent(OperationResRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationResRow Row {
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
        public class OperationInspRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row and action are fixed at construction and exposed only through getters.
            /// </summary>
            private OperationInspRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Built by the OperationInsp table's On* overrides from the base event's row and
            /// action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationInspRowChangeEvent(OperationInspRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationInspRow Row {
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
        /// Delegate types for the typed row events; each table passes itself as the sender.
        /// </summary>
        public delegate void OperationInspRowChangeEventHandler(object sender, OperationInspRowChangeEvent e);
        public delegate void OperationResRowChangeEventHandler(object sender, OperationResRowChangeEvent e);
        public delegate void OperationRowChangeEventHandler(object sender, OperationRowChangeEvent e);
    }
}

#pragma warning restore 1591
