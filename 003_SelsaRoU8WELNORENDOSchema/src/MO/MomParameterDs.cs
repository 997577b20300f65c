/*
 * Holds two related parameter tables in memory as a typed DataSet. Parameter has 31 columns and a
 * byte Id key; hyparameter has 10 columns and its own byte Id key. The relation
 * Parameter_hyParameter pairs rows whose Id values are equal. InitClass builds the schema, and
 * InitVars rebinds the cached table, column and relation fields by name whenever the schema is
 * rebuilt from serialized or cloned data; the SchemaChanged handler reruns it when a table or
 * relation is removed. Typed row classes cast untyped cell values and turn DBNull reads into
 * StrongTypingException. Each table repackages the standard row events with typed rows.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {

    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MomParameterDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class MomParameterDs : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the Parameter table. InitClass sets it and InitVars rebinds it by
        /// name, so it is null when the table is missing from a deserialized schema or has been
        /// removed.
        /// </summary>
        private ParameterDataTable tableParameter;
        
        /// <summary>
        /// Cached reference to the hyparameter table, kept in step with the Tables collection by
        /// the same InitVars lookup as the Parameter field.
        /// </summary>
        private hyparameterDataTable tablehyparameter;
        
        /// <summary>
        /// Relation from Parameter.Id to hyparameter.Id. It is built without constraints, so
        /// nothing stops a hyparameter row from holding an Id that no Parameter row has.
        /// </summary>
        private global::System.Data.DataRelation relationParameter_hyParameter;
        
        /// <summary>
        /// Starts at IncludeSchema, so unless a caller changes it through the
        /// SchemaSerializationMode property, serialization carries the schema along with the data.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        /// <summary>
        /// Public constructor: builds the full schema between BeginInit and EndInit, then
        /// subscribes SchemaChanged to both the Tables and Relations collections. The subscription
        /// comes after InitClass, so the handler only sees changes made after construction.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MomParameterDs() {
            this.BeginInit();
            this.InitClass();
            // One handler instance serves both collections, because SchemaChanged only checks the
            // kind of change and not which collection raised it.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. The false passed to the base constructor stops it from
        /// building the schema, leaving this body to choose among three paths: binary format, XML
        /// with schema included, and XML with schema excluded.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected MomParameterDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary format: the method returns right after rebinding fields and relies on the
            // base constructor having restored the tables. InitVars(false) sets only the
            // DataSet-level fields and leaves each table's column fields as its own
            // deserialization constructor bound them.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema text is stored under the key XmlSchema; both remaining paths parse it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema: the schema is parsed into a scratch DataSet, and each known table is
            // wrapped in its typed class before merging, so the resulting tables are
            // ParameterDataTable and hyparameterDataTable instances rather than plain DataTable
            // objects.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // Tables are matched by exact name. If a schema lacks one of them, that table is
                // skipped, and InitVars later leaves its field null.
                if ((ds.Tables["Parameter"] != null)) {
                    // The internal table constructor copies only the name and table-level
                    // settings; the columns arrive through the Merge call below.
                    base.Tables.Add(new ParameterDataTable(ds.Tables["Parameter"]));
                }
                if ((ds.Tables["hyparameter"] != null)) {
                    base.Tables.Add(new hyparameterDataTable(ds.Tables["hyparameter"]));
                }
                // The scratch set's DataSet-level settings replace whatever the base constructor
                // left, so a round trip keeps name, prefix, namespace, locale, case sensitivity
                // and constraint enforcement.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add puts the columns,
                // constraints and relations from the scratch set into the matching typed tables,
                // which had no columns until now.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Runs after Merge because the column and relation fields can only be bound once
                // those objects exist in this set.
                this.InitVars();
            }
            else {
                // ExcludeSchema: the schema text is read directly into this instance instead of
                // through a scratch set.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized rows into the tables built above. It must follow the schema
            // setup so the rows land in typed tables that already have every column.
            this.GetSerializationData(info, context);
            // Subscribed here because instances made through this constructor never run the public
            // constructor, which is where the handler is otherwise attached.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the Parameter table through the cached field, with no lookup on each
        /// call.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ParameterDataTable Parameter {
            get {
                return this.tableParameter;
            }
        }
        
        /// <summary>
        /// Typed access to the hyparameter table through the cached field. Like the Parameter
        /// property, it can return null after a removal or a schema that lacked the table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public hyparameterDataTable hyparameter {
            get {
                return this.tablehyparameter;
            }
        }
        
        /// <summary>
        /// Overridden so the mode lives in _schemaSerializationMode. Clone copies it explicitly
        /// into the new instance.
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
        /// Hides the base property only to attach the Hidden designer setting; reads go straight to
        /// base.Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same purpose as the Tables property: hides Relations from the designer and otherwise
        /// returns base.Relations unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        /// <summary>
        /// Hook that DataSet uses to build a derived set's schema. It repeats the public
        /// constructor's BeginInit, InitClass, EndInit sequence but does not subscribe
        /// SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone produces an instance of this type carrying the schema. InitVars then points
        /// the clone's cached fields at the tables and relation inside the clone, and the
        /// serialization mode is copied across so the clone serializes the same way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            MomParameterDs cln = ((MomParameterDs)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer code serialization from writing out the Tables
        /// collection; InitClass recreates that collection in every new instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false likewise keeps the Relations collection out of designer-written code,
        /// since InitClass adds the one relation itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Called when the set is read through IXmlSerializable. In IncludeSchema mode it clears
        /// this instance, reads schema and data into a scratch DataSet and rebuilds the typed
        /// tables the same way as the deserialization constructor. Otherwise it reads straight into
        /// the existing typed tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset drops the tables and relation the constructor built. This lets the wrapped
                // tables below be added under the same names without a duplicate-name exception.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // A single ReadXml call loads both the inline schema and the data into the scratch
                // set.
                ds.ReadXml(reader);
                if ((ds.Tables["Parameter"] != null)) {
                    base.Tables.Add(new ParameterDataTable(ds.Tables["Parameter"]));
                }
                if ((ds.Tables["hyparameter"] != null)) {
                    base.Tables.Add(new hyparameterDataTable(ds.Tables["hyparameter"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // The merge brings the scratch set's columns, constraints and rows into the
                // freshly added typed tables.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Reads into the tables that InitClass already made. InitVars then rebinds the
                // fields to whatever tables and columns exist after reading.
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        /// <summary>
        /// Produces this set's schema as an XmlSchema object by writing it to an in-memory stream
        /// and parsing it back. The null encoding leaves XmlTextWriter at its default UTF-8.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinds the stream so the reader starts at the first byte written rather than at the
            // end.
            stream.Position = 0;
            // The null validation handler means schema errors raise an XmlSchemaException instead
            // of going to a callback.
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true), which also rebinds every table's column fields. Clone,
        /// ReadXmlSerializable and SchemaChanged use this form.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Rebinds the cached fields by looking up the tables and the relation by name. A missing
        /// name yields null, and a table of some other type stored under an expected name makes the
        /// cast throw InvalidCastException. With initTable false, the tables' own column fields are
        /// left untouched.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableParameter = ((ParameterDataTable)(base.Tables["Parameter"]));
            if ((initTable == true)) {
                if ((this.tableParameter != null)) {
                    this.tableParameter.InitVars();
                }
            }
            this.tablehyparameter = ((hyparameterDataTable)(base.Tables["hyparameter"]));
            if ((initTable == true)) {
                if ((this.tablehyparameter != null)) {
                    this.tablehyparameter.InitVars();
                }
            }
            // The relation is looked up by name as well; an unknown name returns null and leaves
            // the field null.
            this.relationParameter_hyParameter = base.Relations["Parameter_hyParameter"];
        }
        
        /// <summary>
        /// Defines the complete schema in a fixed order: set-level settings first, then the two
        /// tables, then the relation. The relation comes last because both Id columns must already
        /// belong to tables in this set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MomParameterDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MomParameterDs.xsd";
            // A fixed en-US locale keeps culture-sensitive string comparison and sorting in both
            // tables independent of the machine's culture.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // With EnforceConstraints true, the primary-key constraints on both Id columns are
            // checked as rows change.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableParameter = new ParameterDataTable();
            base.Tables.Add(this.tableParameter);
            this.tablehyparameter = new hyparameterDataTable();
            base.Tables.Add(this.tablehyparameter);
            // The trailing false skips constraint creation, so the relation adds neither a unique
            // constraint nor a foreign key. It serves only for moving between parent and child
            // rows, as in GethyparameterRows and hyparameterRow.ParameterRow.
            this.relationParameter_hyParameter = new global::System.Data.DataRelation("Parameter_hyParameter", new global::System.Data.DataColumn[] {
                        this.tableParameter.IdColumn}, new global::System.Data.DataColumn[] {
                        this.tablehyparameter.IdColumn}, false);
            this.Relations.Add(this.relationParameter_hyParameter);
        }
        
        /// <summary>
        /// Follows the ShouldSerialize-plus-property-name convention that designers look for;
        /// returning false keeps the Parameter property out of designer-written code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeParameter() {
            return false;
        }
        
        /// <summary>
        /// Same convention for the hyparameter property, which is likewise never written by the
        /// designer.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializehyparameter() {
            return false;
        }
        
        /// <summary>
        /// Reacts only to removals. Rerunning InitVars nulls the cached field of a removed table or
        /// relation, so the typed properties stop handing out objects that are no longer in the
        /// set. Additions and refreshes are ignored here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named by the class's XmlSchemaProvider attribute. It builds a temporary
        /// instance, adds that instance's full schema to the supplied set, and returns a complex
        /// type whose only content is an xs:any element in the set's namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A new instance is created on every call only to get the schema and namespace; its
            // data is never used.
            MomParameterDs ds = new MomParameterDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            // The wildcard is limited to the set's own namespace, so it matches the elements
            // described by the schema added to xs above.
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
        public class ParameterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are created in InitClass and rebound by name in InitVars. Every
            /// accessor below and every ParameterRow property reads through them, so they must be
            /// bound before any row value is read.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            private global::System.Data.DataColumn columnMoDefaultStatus;
            
            private global::System.Data.DataColumn columnOpScheduleFlag;
            
            private global::System.Data.DataColumn columnOpScheduleType;
            
            private global::System.Data.DataColumn columnUpdMoDateFlag;
            
            private global::System.Data.DataColumn columnOverDrawFlag;
            
            private global::System.Data.DataColumn columnOverInFlag;
            
            private global::System.Data.DataColumn columnOpSeqIncrement;
            
            private global::System.Data.DataColumn columnVersionIncrement;
            
            private global::System.Data.DataColumn columnDefaultVersionDate;
            
            private global::System.Data.DataColumn columnLevelNo;
            
            private global::System.Data.DataColumn columnChgBenchmark;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnMoSysClosedFlag;
            
            private global::System.Data.DataColumn columnBomDefaultStatus;
            
            private global::System.Data.DataColumn columnPRoutingDefaultStatus;
            
            private global::System.Data.DataColumn columnMoUseBomStatus;
            
            private global::System.Data.DataColumn columnMoUseProutingStatus;
            
            private global::System.Data.DataColumn columnATPId;
            
            private global::System.Data.DataColumn columnResponsesSoFlag;
            
            private global::System.Data.DataColumn columnMoLogStatus;
            
            private global::System.Data.DataColumn columnMoWarnStatus;
            
            private global::System.Data.DataColumn columnStartLeadDays;
            
            private global::System.Data.DataColumn columnDueLeadDays;
            
            private global::System.Data.DataColumn columnOverDueDays;
            
            private global::System.Data.DataColumn columnOverPercent;
            
            private global::System.Data.DataColumn columnOverQty;
            
            private global::System.Data.DataColumn columnOpReportFlag;
            
            private global::System.Data.DataColumn columnReferenceChkFlag;
            
            private global::System.Data.DataColumn columnBoLogStatus;
            
            private global::System.Data.DataColumn columnDeclaredSource;

            /// <summary>
            /// Names the table Parameter, the name that InitVars and both XML paths look it up by,
            /// then adds all columns and the key inside BeginInit/EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParameterDataTable() {
                this.TableName = "Parameter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps a table read from a schema. It copies the name and only those settings that
            /// differ from the source table's DataSet, so settings equal to the DataSet's stay
            /// inherited from whichever DataSet this table joins. No columns are copied; Merge
            /// supplies them later.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ParameterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Each comparison here reads table.DataSet, so the source table must belong to a
                // DataSet, as tables from the scratch set always do.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture-name strings, so en-US against en-US
                // counts as equal even when the CultureInfo objects are different instances.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                // MinimumCapacity is the row count the table reserves room for up front; copying
                // it keeps the source table's sizing.
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Deserialization constructor. The base restores columns and rows, and InitClass is
            /// not run on this path, so InitVars binds the column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ParameterDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Key column: a byte that cannot be null, is unique, and is the primary key FindById
            /// searches. hyparameter rows are linked to it by equal Id values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }
            
            /// <summary>
            /// Byte column with no default, so a row from NewParameterRow holds DBNull here until a
            /// value is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDefaultStatusColumn {
                get {
                    return this.columnMoDefaultStatus;
                }
            }
            
            /// <summary>
            /// Bool column without a default; DBNull on a new row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpScheduleFlagColumn {
                get {
                    return this.columnOpScheduleFlag;
                }
            }
            
            /// <summary>
            /// Byte column whose default is 3, so a row from NewParameterRow starts with
            /// OpScheduleType 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpScheduleTypeColumn {
                get {
                    return this.columnOpScheduleType;
                }
            }
            
            /// <summary>
            /// Bool column with no default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdMoDateFlagColumn {
                get {
                    return this.columnUpdMoDateFlag;
                }
            }
            
            /// <summary>
            /// Bool column that a new row leaves as DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OverDrawFlagColumn {
                get {
                    return this.columnOverDrawFlag;
                }
            }
            
            /// <summary>
            /// Bool column with no default; reading it on an unset row throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OverInFlagColumn {
                get {
                    return this.columnOverInFlag;
                }
            }
            
            /// <summary>
            /// Int column without a default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpSeqIncrementColumn {
                get {
                    return this.columnOpSeqIncrement;
                }
            }
            
            /// <summary>
            /// Int column without a default; DBNull until assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionIncrementColumn {
                get {
                    return this.columnVersionIncrement;
                }
            }
            
            /// <summary>
            /// DateTime column without a default, left DBNull on new rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultVersionDateColumn {
                get {
                    return this.columnDefaultVersionDate;
                }
            }
            
            /// <summary>
            /// Int column with no default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LevelNoColumn {
                get {
                    return this.columnLevelNo;
                }
            }
            
            /// <summary>
            /// Byte column with no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChgBenchmarkColumn {
                get {
                    return this.columnChgBenchmark;
                }
            }
            
            /// <summary>
            /// byte[] column that InitClass marks ReadOnly. AddParameterRow fills it while the row
            /// is still detached; writing it through the indexer on a row already in the table
            /// throws ReadOnlyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            /// <summary>
            /// Bool column without a default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoSysClosedFlagColumn {
                get {
                    return this.columnMoSysClosedFlag;
                }
            }
            
            /// <summary>
            /// Byte column defaulting to 3, like OpScheduleType and PRoutingDefaultStatus.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomDefaultStatusColumn {
                get {
                    return this.columnBomDefaultStatus;
                }
            }
            
            /// <summary>
            /// Byte column defaulting to 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutingDefaultStatusColumn {
                get {
                    return this.columnPRoutingDefaultStatus;
                }
            }
            
            /// <summary>
            /// Int column defaulting to 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoUseBomStatusColumn {
                get {
                    return this.columnMoUseBomStatus;
                }
            }
            
            /// <summary>
            /// Int column defaulting to 2, matching MoUseBomStatus.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoUseProutingStatusColumn {
                get {
                    return this.columnMoUseProutingStatus;
                }
            }
            
            /// <summary>
            /// Int column with no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ATPIdColumn {
                get {
                    return this.columnATPId;
                }
            }
            
            /// <summary>
            /// Bool column defaulting to true; it is the only bool column in this table that has
            /// any default at all.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResponsesSoFlagColumn {
                get {
                    return this.columnResponsesSoFlag;
                }
            }
            
            /// <summary>
            /// Int column defaulting to 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoLogStatusColumn {
                get {
                    return this.columnMoLogStatus;
                }
            }
            
            /// <summary>
            /// Int column defaulting to 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoWarnStatusColumn {
                get {
                    return this.columnMoWarnStatus;
                }
            }
            
            /// <summary>
            /// Int column without a default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartLeadDaysColumn {
                get {
                    return this.columnStartLeadDays;
                }
            }
            
            /// <summary>
            /// Int column without a default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DueLeadDaysColumn {
                get {
                    return this.columnDueLeadDays;
                }
            }
            
            /// <summary>
            /// Int column without a default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OverDueDaysColumn {
                get {
                    return this.columnOverDueDays;
                }
            }
            
            /// <summary>
            /// Decimal column with no default, so new rows hold DBNull here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OverPercentColumn {
                get {
                    return this.columnOverPercent;
                }
            }
            
            /// <summary>
            /// Decimal column with no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OverQtyColumn {
                get {
                    return this.columnOverQty;
                }
            }
            
            /// <summary>
            /// Bool column with no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpReportFlagColumn {
                get {
                    return this.columnOpReportFlag;
                }
            }
            
            /// <summary>
            /// Bool column with no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferenceChkFlagColumn {
                get {
                    return this.columnReferenceChkFlag;
                }
            }
            
            /// <summary>
            /// Int column defaulting to 0, like MoLogStatus and MoWarnStatus.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BoLogStatusColumn {
                get {
                    return this.columnBoLogStatus;
                }
            }
            
            /// <summary>
            /// Int16 column defaulting to 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeclaredSourceColumn {
                get {
                    return this.columnDeclaredSource;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted, which stay in the
            /// collection until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Position-based typed access. An index outside 0 to Count-1 throws from the Rows
            /// collection, and a row marked Deleted is still returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParameterRow this[int index] {
                get {
                    return ((ParameterRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Raised from OnRowChanging after the untyped RowChanging event, with the row already
            /// cast to ParameterRow.
            /// </summary>
            public event ParameterRowChangeEventHandler ParameterRowChanging;
            
            /// <summary>
            /// Raised from OnRowChanged once a change has been applied, after the untyped
            /// RowChanged handlers.
            /// </summary>
            public event ParameterRowChangeEventHandler ParameterRowChanged;
            
            /// <summary>
            /// Raised from OnRowDeleting before a row is deleted, while its values can still be
            /// read.
            /// </summary>
            public event ParameterRowChangeEventHandler ParameterRowDeleting;
            
            /// <summary>
            /// Raised from OnRowDeleted after deletion; the row's current values can no longer be
            /// read at that point.
            /// </summary>
            public event ParameterRowChangeEventHandler ParameterRowDeleted;
            
            /// <summary>
            /// Adds a row built elsewhere, typically from NewParameterRow. The Id checks (non-null,
            /// unique) run here and throw if they fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddParameterRow(ParameterRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call. The ItemArray values are positional and
            /// must follow the column order in InitClass; for example, the 13th value, Ufts, lands
            /// in the byte[] column. Because every column is assigned, no column default applies to
            /// rows added this way. A duplicate Id throws ConstraintException on the add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParameterRow AddParameterRow(byte Id, byte MoDefaultStatus, bool OpScheduleFlag, byte OpScheduleType, bool UpdMoDateFlag, bool OverDrawFlag, bool OverInFlag, int OpSeqIncrement, int VersionIncrement, System.DateTime DefaultVersionDate, int LevelNo, byte ChgBenchmark, byte[] Ufts, bool MoSysClosedFlag, byte BomDefaultStatus, byte PRoutingDefaultStatus, int MoUseBomStatus, int MoUseProutingStatus, int ATPId, bool ResponsesSoFlag, int MoLogStatus, int MoWarnStatus, int StartLeadDays, int DueLeadDays, int OverDueDays, decimal OverPercent, decimal OverQty, bool OpReportFlag, bool ReferenceChkFlag, int BoLogStatus, short DeclaredSource) {
                // NewRow goes through NewRowFromBuilder, which returns a ParameterRow, so this
                // cast succeeds.
                ParameterRow rowParameterRow = ((ParameterRow)(this.NewRow()));
                rowParameterRow.ItemArray = new object[] {
                        Id,
                        MoDefaultStatus,
                        OpScheduleFlag,
                        OpScheduleType,
                        UpdMoDateFlag,
                        OverDrawFlag,
                        OverInFlag,
                        OpSeqIncrement,
                        VersionIncrement,
                        DefaultVersionDate,
                        LevelNo,
                        ChgBenchmark,
                        Ufts,
                        MoSysClosedFlag,
                        BomDefaultStatus,
                        PRoutingDefaultStatus,
                        MoUseBomStatus,
                        MoUseProutingStatus,
                        ATPId,
                        ResponsesSoFlag,
                        MoLogStatus,
                        MoWarnStatus,
                        StartLeadDays,
                        DueLeadDays,
                        OverDueDays,
                        OverPercent,
                        OverQty,
                        OpReportFlag,
                        ReferenceChkFlag,
                        BoLogStatus,
                        DeclaredSource};
                // The row becomes part of the table only here; until this line it is detached and
                // no constraint has been checked.
                this.Rows.Add(rowParameterRow);
                return rowParameterRow;
            }
            
            /// <summary>
            /// Looks the row up through the primary key that InitClass set on Id; returns null when
            /// no row has that Id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParameterRow FindById(byte Id) {
                return ((ParameterRow)(this.Rows.Find(new object[] {
                            Id})));
            }
            
            /// <summary>
            /// Enumerates the underlying Rows collection, so items come back typed as object and
            /// need a cast to ParameterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema into a new instance obtained through CreateInstance,
            /// without rows. InitVars then binds the copy's column fields to its own columns by
            /// name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ParameterDataTable cln = ((ParameterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Base operations such as Clone call this to get a new table of this typed class
            /// instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ParameterDataTable();
            }
            
            /// <summary>
            /// Rebinds each column field by name after the columns were made outside InitClass, as
            /// in deserialization, cloning or merging. A name that isn't present leaves its field
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnMoDefaultStatus = base.Columns["MoDefaultStatus"];
                this.columnOpScheduleFlag = base.Columns["OpScheduleFlag"];
                this.columnOpScheduleType = base.Columns["OpScheduleType"];
                this.columnUpdMoDateFlag = base.Columns["UpdMoDateFlag"];
                this.columnOverDrawFlag = base.Columns["OverDrawFlag"];
                this.columnOverInFlag = base.Columns["OverInFlag"];
                this.columnOpSeqIncrement = base.Columns["OpSeqIncrement"];
                this.columnVersionIncrement = base.Columns["VersionIncrement"];
                this.columnDefaultVersionDate = base.Columns["DefaultVersionDate"];
                this.columnLevelNo = base.Columns["LevelNo"];
                this.columnChgBenchmark = base.Columns["ChgBenchmark"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnMoSysClosedFlag = base.Columns["MoSysClosedFlag"];
                this.columnBomDefaultStatus = base.Columns["BomDefaultStatus"];
                this.columnPRoutingDefaultStatus = base.Columns["PRoutingDefaultStatus"];
                this.columnMoUseBomStatus = base.Columns["MoUseBomStatus"];
                this.columnMoUseProutingStatus = base.Columns["MoUseProutingStatus"];
                this.columnATPId = base.Columns["ATPId"];
                this.columnResponsesSoFlag = base.Columns["ResponsesSoFlag"];
                this.columnMoLogStatus = base.Columns["MoLogStatus"];
                this.columnMoWarnStatus = base.Columns["MoWarnStatus"];
                this.columnStartLeadDays = base.Columns["StartLeadDays"];
                this.columnDueLeadDays = base.Columns["DueLeadDays"];
                this.columnOverDueDays = base.Columns["OverDueDays"];
                this.columnOverPercent = base.Columns["OverPercent"];
                this.columnOverQty = base.Columns["OverQty"];
                this.columnOpReportFlag = base.Columns["OpReportFlag"];
                this.columnReferenceChkFlag = base.Columns["ReferenceChkFlag"];
                this.columnBoLogStatus = base.Columns["BoLogStatus"];
                this.columnDeclaredSource = base.Columns["DeclaredSource"];
            }

            /// <summary>
            /// Creates the 31 columns in exactly the order AddParameterRow's ItemArray relies on,
            /// then adds the Id key, the ReadOnly flag and the defaults. Every column maps to an
            /// XML element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnMoDefaultStatus = new global::System.Data.DataColumn("MoDefaultStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDefaultStatus);
                this.columnOpScheduleFlag = new global::System.Data.DataColumn("OpScheduleFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpScheduleFlag);
                this.columnOpScheduleType = new global::System.Data.DataColumn("OpScheduleType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpScheduleType);
                this.columnUpdMoDateFlag = new global::System.Data.DataColumn("UpdMoDateFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdMoDateFlag);
                this.columnOverDrawFlag = new global::System.Data.DataColumn("OverDrawFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverDrawFlag);
                this.columnOverInFlag = new global::System.Data.DataColumn("OverInFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverInFlag);
                this.columnOpSeqIncrement = new global::System.Data.DataColumn("OpSeqIncrement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeqIncrement);
                this.columnVersionIncrement = new global::System.Data.DataColumn("VersionIncrement", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionIncrement);
                this.columnDefaultVersionDate = new global::System.Data.DataColumn("DefaultVersionDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultVersionDate);
                this.columnLevelNo = new global::System.Data.DataColumn("LevelNo", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLevelNo);
                this.columnChgBenchmark = new global::System.Data.DataColumn("ChgBenchmark", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChgBenchmark);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnMoSysClosedFlag = new global::System.Data.DataColumn("MoSysClosedFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoSysClosedFlag);
                this.columnBomDefaultStatus = new global::System.Data.DataColumn("BomDefaultStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomDefaultStatus);
                this.columnPRoutingDefaultStatus = new global::System.Data.DataColumn("PRoutingDefaultStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingDefaultStatus);
                this.columnMoUseBomStatus = new global::System.Data.DataColumn("MoUseBomStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoUseBomStatus);
                this.columnMoUseProutingStatus = new global::System.Data.DataColumn("MoUseProutingStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoUseProutingStatus);
                this.columnATPId = new global::System.Data.DataColumn("ATPId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnATPId);
                this.columnResponsesSoFlag = new global::System.Data.DataColumn("ResponsesSoFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResponsesSoFlag);
                this.columnMoLogStatus = new global::System.Data.DataColumn("MoLogStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoLogStatus);
                this.columnMoWarnStatus = new global::System.Data.DataColumn("MoWarnStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoWarnStatus);
                this.columnStartLeadDays = new global::System.Data.DataColumn("StartLeadDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartLeadDays);
                this.columnDueLeadDays = new global::System.Data.DataColumn("DueLeadDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueLeadDays);
                this.columnOverDueDays = new global::System.Data.DataColumn("OverDueDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverDueDays);
                this.columnOverPercent = new global::System.Data.DataColumn("OverPercent", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverPercent);
                this.columnOverQty = new global::System.Data.DataColumn("OverQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOverQty);
                this.columnOpReportFlag = new global::System.Data.DataColumn("OpReportFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpReportFlag);
                this.columnReferenceChkFlag = new global::System.Data.DataColumn("ReferenceChkFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReferenceChkFlag);
                this.columnBoLogStatus = new global::System.Data.DataColumn("BoLogStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBoLogStatus);
                this.columnDeclaredSource = new global::System.Data.DataColumn("DeclaredSource", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclaredSource);
                // A UniqueConstraint with isPrimaryKey true makes Id the table's primary key,
                // which Rows.Find in FindById needs.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("MomParameterDsKey1", new global::System.Data.DataColumn[] {
                                this.columnId}, true));
                // Id may not be null, so adding a row without an Id fails. Every other column in
                // this table accepts DBNull.
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                // The default is cast to byte to match the byte column's type; BomDefaultStatus
                // and PRoutingDefaultStatus below use the same cast.
                this.columnOpScheduleType.DefaultValue = ((byte)(3));
                // Makes Ufts read-only for rows already in the table; values can still be supplied
                // while a row is detached.
                this.columnUfts.ReadOnly = true;
                this.columnBomDefaultStatus.DefaultValue = ((byte)(3));
                this.columnPRoutingDefaultStatus.DefaultValue = ((byte)(3));
                // Plain int literals match the int columns, so these defaults need no cast.
                this.columnMoUseBomStatus.DefaultValue = 2;
                this.columnMoUseProutingStatus.DefaultValue = 2;
                // A new row starts with ResponsesSoFlag true, while every other bool column in
                // this table starts as DBNull.
                this.columnResponsesSoFlag.DefaultValue = true;
                this.columnMoLogStatus.DefaultValue = 0;
                this.columnMoWarnStatus.DefaultValue = 0;
                this.columnBoLogStatus.DefaultValue = 0;
                // Cast to short to match the Int16 column type.
                this.columnDeclaredSource.DefaultValue = ((short)(2));
            }
            
            /// <summary>
            /// Returns a detached row filled with the defaults. For example, NewParameterRow()
            /// gives OpScheduleType 3, MoUseBomStatus 2, MoLogStatus 0 and DeclaredSource 2, and
            /// DBNull for Id and every column without a default. Add it with AddParameterRow once
            /// Id is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParameterRow NewParameterRow() {
                return ((ParameterRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this for every new row, so every row of this table is a
            /// ParameterRow; the row's constructor takes its table from the builder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ParameterRow(builder);
            }
            
            /// <summary>
            /// Reports ParameterRow as the row type. DataTable uses this type when it creates row
            /// arrays, so arrays returned for this table can be cast to ParameterRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ParameterRow);
            }
            
            /// <summary>
            /// Calls the base first, so untyped RowChanged handlers run before the typed
            /// ParameterRowChanged event. The event is raised only when it has at least one
            /// subscriber.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ParameterRowChanged != null)) {
                    this.ParameterRowChanged(this, new ParameterRowChangeEvent(((ParameterRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same order for the changing notification, which arrives before the change is
            /// committed; e.Action names the kind of change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ParameterRowChanging != null)) {
                    this.ParameterRowChanging(this, new ParameterRowChangeEvent(((ParameterRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed notification after deletion. Handlers receive the row, but reading its current
            /// values throws because the row is marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ParameterRowDeleted != null)) {
                    this.ParameterRowDeleted(this, new ParameterRowChangeEvent(((ParameterRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed notification before deletion, while handlers can still read the row's values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ParameterRowDeleting != null)) {
                    this.ParameterRowDeleting(this, new ParameterRowChangeEvent(((ParameterRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes the row and accepts the deletion at once, detaching it rather
            /// than leaving it marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveParameterRow(ParameterRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for this table type. It adds the enclosing set's schema to xs, then
            /// describes the table's XML as an optional run of inline XML Schema elements followed
            /// by a required diffgram element, plus fixed namespace and tableTypeName attributes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MomParameterDs ds = new MomParameterDs();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // Accepts any elements from the XML Schema namespace, zero or more times, with lax
                // validation; these are the inline schema that may come before the data.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue is how XmlSchemaParticle expresses an unbounded maxOccurs.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // Exactly one element from the diffgram namespace: MinOccurs is set to 1 here and
                // MaxOccurs keeps its default of 1.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Fixed to the set's namespace, so the described type only fits XML in that
                // namespace.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // Fixed to the typed table class name, so the schema identifies which typed table
                // the XML belongs to.
                attribute2.FixedValue = "ParameterDataTable";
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
        public class hyparameterDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Follows the same binding pattern as the Parameter table: InitClass creates these
            /// fields, and InitVars rebinds them by name for hyparameterRow to read.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            private global::System.Data.DataColumn columnTaxFlag;
            
            private global::System.Data.DataColumn columnLineAllow;
            
            private global::System.Data.DataColumn columnTotAllow;
            
            private global::System.Data.DataColumn columnSalesFlag;
            
            private global::System.Data.DataColumn columnVendorFlag;
            
            private global::System.Data.DataColumn columnInventoryFlag;
            
            private global::System.Data.DataColumn columnDeptFlag;
            
            private global::System.Data.DataColumn columnPersonFlag;
            
            private global::System.Data.DataColumn columnSubOrderFlag;
            
            /// <summary>
            /// Names the table hyparameter, the name InitVars and both XML paths look it up by,
            /// then builds its ten columns and key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public hyparameterDataTable() {
                this.TableName = "hyparameter";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Mirrors ParameterDataTable's wrapping constructor: it copies the name and only the
            /// settings that differ from the source DataSet's, and leaves the columns to the later
            /// Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal hyparameterDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // As in the Parameter table, the source table must belong to a DataSet, because
                // each comparison reads table.DataSet.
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
            /// Deserialization constructor: the base restores the columns and rows, then InitVars
            /// binds the column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected hyparameterDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Key column: a byte that cannot be null, is unique, and is the primary key. It is
            /// also the child side of the relation, so a row's parent is the Parameter row with the
            /// same Id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }
            
            /// <summary>
            /// Bool column defaulting to false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxFlagColumn {
                get {
                    return this.columnTaxFlag;
                }
            }
            
            /// <summary>
            /// Decimal column defaulting to 0.06.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LineAllowColumn {
                get {
                    return this.columnLineAllow;
                }
            }
            
            /// <summary>
            /// Decimal column defaulting to 0.36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotAllowColumn {
                get {
                    return this.columnTotAllow;
                }
            }
            
            /// <summary>
            /// Bool column defaulting to false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalesFlagColumn {
                get {
                    return this.columnSalesFlag;
                }
            }
            
            /// <summary>
            /// Bool column defaulting to false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VendorFlagColumn {
                get {
                    return this.columnVendorFlag;
                }
            }
            
            /// <summary>
            /// Bool column defaulting to false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InventoryFlagColumn {
                get {
                    return this.columnInventoryFlag;
                }
            }
            
            /// <summary>
            /// Bool column defaulting to false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeptFlagColumn {
                get {
                    return this.columnDeptFlag;
                }
            }
            
            /// <summary>
            /// Bool column defaulting to false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PersonFlagColumn {
                get {
                    return this.columnPersonFlag;
                }
            }
            
            /// <summary>
            /// Bool column defaulting to false, the last of the ten columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubOrderFlagColumn {
                get {
                    return this.columnSubOrderFlag;
                }
            }
            
            /// <summary>
            /// Counts all entries in Rows, including rows marked Deleted until AcceptChanges
            /// removes them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Typed access by position; an index past the end throws from the Rows collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public hyparameterRow this[int index] {
                get {
                    return ((hyparameterRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Raised from OnRowChanging after the untyped RowChanging event, carrying the row as
            /// hyparameterRow.
            /// </summary>
            public event hyparameterRowChangeEventHandler hyparameterRowChanging;
            
            /// <summary>
            /// Raised from OnRowChanged after the untyped RowChanged handlers have run.
            /// </summary>
            public event hyparameterRowChangeEventHandler hyparameterRowChanged;
            
            /// <summary>
            /// Raised before a row is deleted, while its values are still readable.
            /// </summary>
            public event hyparameterRowChangeEventHandler hyparameterRowDeleting;
            
            /// <summary>
            /// Raised after a row is deleted; its current values can no longer be read.
            /// </summary>
            public event hyparameterRowChangeEventHandler hyparameterRowDeleted;
            
            /// <summary>
            /// Adds a row made elsewhere, typically from NewhyparameterRow; the non-null, unique Id
            /// is checked here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddhyparameterRow(hyparameterRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Takes the parent Parameter row instead of an Id and copies the parent's first
            /// column, Id, into this row's Id; for example, a parent with Id 5 yields a child with
            /// Id 5. A null parent throws NullReferenceException before anything is added. A second
            /// child for the same parent fails the unique Id constraint.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public hyparameterRow AddhyparameterRow(ParameterRow parentParameterRowByParameter_hyParameter, bool TaxFlag, decimal LineAllow, decimal TotAllow, bool SalesFlag, bool VendorFlag, bool InventoryFlag, bool DeptFlag, bool PersonFlag, bool SubOrderFlag) {
                // The cast succeeds because NewRowFromBuilder creates hyparameterRow instances.
                hyparameterRow rowhyparameterRow = ((hyparameterRow)(this.NewRow()));
                rowhyparameterRow.ItemArray = new object[] {
                        parentParameterRowByParameter_hyParameter[0],
                        TaxFlag,
                        LineAllow,
                        TotAllow,
                        SalesFlag,
                        VendorFlag,
                        InventoryFlag,
                        DeptFlag,
                        PersonFlag,
                        SubOrderFlag};
                // The row joins the table only here, and this is where the Id checks run.
                this.Rows.Add(rowhyparameterRow);
                return rowhyparameterRow;
            }
            
            /// <summary>
            /// Primary-key lookup on Id; returns null when no row matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public hyparameterRow FindById(byte Id) {
                return ((hyparameterRow)(this.Rows.Find(new object[] {
                            Id})));
            }
            
            /// <summary>
            /// Enumerates Rows, so items need a cast to hyparameterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema without rows into an instance obtained through
            /// CreateInstance; InitVars then rebinds the copy's column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                hyparameterDataTable cln = ((hyparameterDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations such as Clone create a hyparameterDataTable rather than a plain
            /// DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new hyparameterDataTable();
            }
            
            /// <summary>
            /// Rebinds the ten column fields by name; a column missing from the rebuilt schema
            /// leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnId = base.Columns["Id"];
                this.columnTaxFlag = base.Columns["TaxFlag"];
                this.columnLineAllow = base.Columns["LineAllow"];
                this.columnTotAllow = base.Columns["TotAllow"];
                this.columnSalesFlag = base.Columns["SalesFlag"];
                this.columnVendorFlag = base.Columns["VendorFlag"];
                this.columnInventoryFlag = base.Columns["InventoryFlag"];
                this.columnDeptFlag = base.Columns["DeptFlag"];
                this.columnPersonFlag = base.Columns["PersonFlag"];
                this.columnSubOrderFlag = base.Columns["SubOrderFlag"];
            }

            /// <summary>
            /// Creates the ten columns in the order AddhyparameterRow's ItemArray relies on, with
            /// Id first, then adds the key and the defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnTaxFlag = new global::System.Data.DataColumn("TaxFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxFlag);
                this.columnLineAllow = new global::System.Data.DataColumn("LineAllow", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineAllow);
                this.columnTotAllow = new global::System.Data.DataColumn("TotAllow", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotAllow);
                this.columnSalesFlag = new global::System.Data.DataColumn("SalesFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalesFlag);
                this.columnVendorFlag = new global::System.Data.DataColumn("VendorFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVendorFlag);
                this.columnInventoryFlag = new global::System.Data.DataColumn("InventoryFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInventoryFlag);
                this.columnDeptFlag = new global::System.Data.DataColumn("DeptFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeptFlag);
                this.columnPersonFlag = new global::System.Data.DataColumn("PersonFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPersonFlag);
                this.columnSubOrderFlag = new global::System.Data.DataColumn("SubOrderFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubOrderFlag);
                // The constraint name differs from the Parameter table's, but the effect is the
                // same: with isPrimaryKey true, Id becomes this table's primary key.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnId}, true));
                // Id may not be null, so a row must get an Id, directly or through the
                // ParameterRow setter, before it is added.
                this.columnId.AllowDBNull = false;
                this.columnId.Unique = true;
                // Every bool column in this table defaults to false, so a new row starts with no
                // flag set.
                this.columnTaxFlag.DefaultValue = false;
                // The M suffix makes these exact decimal literals matching the column type; a row
                // from NewhyparameterRow reads LineAllow 0.06 and TotAllow 0.36 until they are
                // changed.
                this.columnLineAllow.DefaultValue = 0.06M;
                this.columnTotAllow.DefaultValue = 0.36M;
                this.columnSalesFlag.DefaultValue = false;
                this.columnVendorFlag.DefaultValue = false;
                this.columnInventoryFlag.DefaultValue = false;
                this.columnDeptFlag.DefaultValue = false;
                this.columnPersonFlag.DefaultValue = false;
                this.columnSubOrderFlag.DefaultValue = false;
            }
            
            /// <summary>
            /// Returns a detached row carrying the defaults, with Id still DBNull. Set Id or
            /// ParameterRow before adding it, or the add fails on the non-null key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public hyparameterRow NewhyparameterRow() {
                return ((hyparameterRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this for each new row, so every row of this table is a
            /// hyparameterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new hyparameterRow(builder);
            }
            
            /// <summary>
            /// Reports hyparameterRow as the row type, so arrays of this table's rows, such as
            /// those from GetChildRows, can be cast to hyparameterRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(hyparameterRow);
            }
            
            /// <summary>
            /// Calls the base first so untyped handlers run before hyparameterRowChanged, which is
            /// raised only when it has subscribers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.hyparameterRowChanged != null)) {
                    this.hyparameterRowChanged(this, new hyparameterRowChangeEvent(((hyparameterRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed changing notification, raised after the untyped RowChanging event and before
            /// the change is committed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.hyparameterRowChanging != null)) {
                    this.hyparameterRowChanging(this, new hyparameterRowChangeEvent(((hyparameterRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed notification after deletion; the row is marked Deleted and its current values
            /// can't be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.hyparameterRowDeleted != null)) {
                    this.hyparameterRowDeleted(this, new hyparameterRowChangeEvent(((hyparameterRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Typed notification before deletion, while the row's values are still available.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.hyparameterRowDeleting != null)) {
                    this.hyparameterRowDeleting(this, new hyparameterRowChangeEvent(((hyparameterRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Deletes and accepts in one step, so the row leaves the table at once instead of
            /// staying marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovehyparameterRow(hyparameterRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for this table type, with the same structure as
            /// ParameterDataTable's; only the fixed tableTypeName value differs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MomParameterDs ds = new MomParameterDs();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue stands for an unbounded maxOccurs, allowing any number of
                // inline schema elements.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // One diffgram element is required.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // Names this table class so the schema tells hyparameter XML apart from Parameter
                // XML.
                attribute2.FixedValue = "hyparameterDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ParameterRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast once at construction, so each property reaches its column
            /// field without casting Table again.
            /// </summary>
            private ParameterDataTable tableParameter;
            
            /// <summary>
            /// Only the owning table creates rows, through NewRowFromBuilder. The builder ties this
            /// row to that table, which the cast expects to be a ParameterDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ParameterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableParameter = ((ParameterDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads the key without DBNull handling, since a row in the table always has an Id. On
            /// a detached row whose Id is still DBNull, the cast throws InvalidCastException
            /// directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Id {
                get {
                    return ((byte)(this[this.tableParameter.IdColumn]));
                }
                set {
                    this[this.tableParameter.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Casting a DBNull cell to byte throws InvalidCastException, which this getter rewraps
            /// as StrongTypingException with a message naming the table and column. Call
            /// IsMoDefaultStatusNull first when the value may be missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte MoDefaultStatus {
                get {
                    try {
                        return ((byte)(this[this.tableParameter.MoDefaultStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“MoDefaultStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.MoDefaultStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// The column has no default, so on a row from NewParameterRow this getter throws
            /// StrongTypingException until a value is written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OpScheduleFlag {
                get {
                    try {
                        return ((bool)(this[this.tableParameter.OpScheduleFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OpScheduleFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OpScheduleFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// On a new row from NewParameterRow this returns 3, the column default, rather than
            /// throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpScheduleType {
                get {
                    try {
                        return ((byte)(this[this.tableParameter.OpScheduleTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OpScheduleType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OpScheduleTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Throws StrongTypingException while the cell holds DBNull; the setter stores a boxed
            /// bool.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UpdMoDateFlag {
                get {
                    try {
                        return ((bool)(this[this.tableParameter.UpdMoDateFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“UpdMoDateFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.UpdMoDateFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Same DBNull handling as the other flags; IsOverDrawFlagNull tells whether the read
            /// is safe.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OverDrawFlag {
                get {
                    try {
                        return ((bool)(this[this.tableParameter.OverDrawFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OverDrawFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OverDrawFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Without a default, this reads as DBNull on new rows, so the getter throws until the
            /// flag is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OverInFlag {
                get {
                    try {
                        return ((bool)(this[this.tableParameter.OverInFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OverInFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OverInFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// The unboxing cast needs exactly an int in the cell, which the int column guarantees
            /// for any non-null value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpSeqIncrement {
                get {
                    try {
                        return ((int)(this[this.tableParameter.OpSeqIncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OpSeqIncrement”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OpSeqIncrementColumn] = value;
                }
            }
            
            /// <summary>
            /// Like OpSeqIncrement, this reads an int column with no default; check
            /// IsVersionIncrementNull before reading an unset row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VersionIncrement {
                get {
                    try {
                        return ((int)(this[this.tableParameter.VersionIncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“VersionIncrement”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.VersionIncrementColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored DateTime unchanged; a DBNull cell throws StrongTypingException
            /// instead of yielding a placeholder date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DefaultVersionDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableParameter.DefaultVersionDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“DefaultVersionDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.DefaultVersionDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int getter for a column with no default; the setter accepts any int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LevelNo {
                get {
                    try {
                        return ((int)(this[this.tableParameter.LevelNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“LevelNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.LevelNoColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte getter; the setter's parameter is typed byte, so only values 0 to 255 can be
            /// written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ChgBenchmark {
                get {
                    try {
                        return ((byte)(this[this.tableParameter.ChgBenchmarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“ChgBenchmark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.ChgBenchmarkColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored array itself, not a copy. The setter goes through the ReadOnly
            /// column check, so it works only while the row is detached.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableParameter.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// Flag getter whose column starts as DBNull on a new row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool MoSysClosedFlag {
                get {
                    try {
                        return ((bool)(this[this.tableParameter.MoSysClosedFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“MoSysClosedFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.MoSysClosedFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns 3 on a fresh row from NewParameterRow, from the column default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BomDefaultStatus {
                get {
                    try {
                        return ((byte)(this[this.tableParameter.BomDefaultStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“BomDefaultStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.BomDefaultStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Also returns 3 on a fresh row; the setter takes any byte.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte PRoutingDefaultStatus {
                get {
                    try {
                        return ((byte)(this[this.tableParameter.PRoutingDefaultStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“PRoutingDefaultStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.PRoutingDefaultStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns 2 on a fresh row, the column default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoUseBomStatus {
                get {
                    try {
                        return ((int)(this[this.tableParameter.MoUseBomStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“MoUseBomStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.MoUseBomStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns 2 on a fresh row, like MoUseBomStatus.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoUseProutingStatus {
                get {
                    try {
                        return ((int)(this[this.tableParameter.MoUseProutingStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“MoUseProutingStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.MoUseProutingStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column with no default, so a fresh row throws here until ATPId is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ATPId {
                get {
                    try {
                        return ((int)(this[this.tableParameter.ATPIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“ATPId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.ATPIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads true on a fresh row because of the column default; unlike the other flags, it
            /// does not throw there.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ResponsesSoFlag {
                get {
                    try {
                        return ((bool)(this[this.tableParameter.ResponsesSoFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“ResponsesSoFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.ResponsesSoFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads 0 on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoLogStatus {
                get {
                    try {
                        return ((int)(this[this.tableParameter.MoLogStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“MoLogStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.MoLogStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads 0 on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoWarnStatus {
                get {
                    try {
                        return ((int)(this[this.tableParameter.MoWarnStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“MoWarnStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.MoWarnStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// No default applies, so this throws on an unset row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartLeadDays {
                get {
                    try {
                        return ((int)(this[this.tableParameter.StartLeadDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“StartLeadDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.StartLeadDaysColumn] = value;
                }
            }
            
            /// <summary>
            /// No default; guard reads with IsDueLeadDaysNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DueLeadDays {
                get {
                    try {
                        return ((int)(this[this.tableParameter.DueLeadDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“DueLeadDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.DueLeadDaysColumn] = value;
                }
            }
            
            /// <summary>
            /// No default; guard reads with IsOverDueDaysNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OverDueDays {
                get {
                    try {
                        return ((int)(this[this.tableParameter.OverDueDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OverDueDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OverDueDaysColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal getter; the cast requires exactly a decimal in the cell, which the column
            /// type ensures.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OverPercent {
                get {
                    try {
                        return ((decimal)(this[this.tableParameter.OverPercentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OverPercent”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OverPercentColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal getter for a column with no default; it throws StrongTypingException on
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OverQty {
                get {
                    try {
                        return ((decimal)(this[this.tableParameter.OverQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OverQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OverQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Flag with no default; it throws on an unset row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OpReportFlag {
                get {
                    try {
                        return ((bool)(this[this.tableParameter.OpReportFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“OpReportFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.OpReportFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Flag with no default; IsReferenceChkFlagNull checks it first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReferenceChkFlag {
                get {
                    try {
                        return ((bool)(this[this.tableParameter.ReferenceChkFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“ReferenceChkFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.ReferenceChkFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads 0 on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BoLogStatus {
                get {
                    try {
                        return ((int)(this[this.tableParameter.BoLogStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“BoLogStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.BoLogStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads 2 on a fresh row. The cast requires an Int16 in the cell, which the column
            /// type ensures.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DeclaredSource {
                get {
                    try {
                        return ((short)(this[this.tableParameter.DeclaredSourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Parameter”中列“DeclaredSource”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableParameter.DeclaredSourceColumn] = value;
                }
            }
            
            /// <summary>
            /// Checks the current value for DBNull without casting; pairing it with the typed
            /// getter avoids StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoDefaultStatusNull() {
                return this.IsNull(this.tableParameter.MoDefaultStatusColumn);
            }
            
            /// <summary>
            /// Writes DBNull, which the column accepts because only Id disallows null. Afterwards
            /// the MoDefaultStatus getter throws until a value is set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoDefaultStatusNull() {
                this[this.tableParameter.MoDefaultStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true for a row from NewParameterRow until OpScheduleFlag is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpScheduleFlagNull() {
                return this.IsNull(this.tableParameter.OpScheduleFlagColumn);
            }
            
            /// <summary>
            /// Clears the flag to DBNull; the OpScheduleFlag getter then throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpScheduleFlagNull() {
                this[this.tableParameter.OpScheduleFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns false on a fresh row, because the default 3 is already stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpScheduleTypeNull() {
                return this.IsNull(this.tableParameter.OpScheduleTypeColumn);
            }
            
            /// <summary>
            /// Writes DBNull; the default 3 is not restored, so the getter throws until a new value
            /// is written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpScheduleTypeNull() {
                this[this.tableParameter.OpScheduleTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether UpdMoDateFlag can be read without an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdMoDateFlagNull() {
                return this.IsNull(this.tableParameter.UpdMoDateFlagColumn);
            }
            
            /// <summary>
            /// Clears UpdMoDateFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdMoDateFlagNull() {
                this[this.tableParameter.UpdMoDateFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether OverDrawFlag can be read without an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOverDrawFlagNull() {
                return this.IsNull(this.tableParameter.OverDrawFlagColumn);
            }
            
            /// <summary>
            /// Clears OverDrawFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOverDrawFlagNull() {
                this[this.tableParameter.OverDrawFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether OverInFlag can be read without an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOverInFlagNull() {
                return this.IsNull(this.tableParameter.OverInFlagColumn);
            }
            
            /// <summary>
            /// Clears OverInFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOverInFlagNull() {
                this[this.tableParameter.OverInFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True on new rows, since OpSeqIncrement has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqIncrementNull() {
                return this.IsNull(this.tableParameter.OpSeqIncrementColumn);
            }
            
            /// <summary>
            /// Clears OpSeqIncrement to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqIncrementNull() {
                this[this.tableParameter.OpSeqIncrementColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True on new rows, since VersionIncrement has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionIncrementNull() {
                return this.IsNull(this.tableParameter.VersionIncrementColumn);
            }
            
            /// <summary>
            /// Clears VersionIncrement to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionIncrementNull() {
                this[this.tableParameter.VersionIncrementColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check this before reading DefaultVersionDate, as no date is filled in automatically.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultVersionDateNull() {
                return this.IsNull(this.tableParameter.DefaultVersionDateColumn);
            }
            
            /// <summary>
            /// Clears the date to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultVersionDateNull() {
                this[this.tableParameter.DefaultVersionDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until LevelNo is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLevelNoNull() {
                return this.IsNull(this.tableParameter.LevelNoColumn);
            }
            
            /// <summary>
            /// Clears LevelNo to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLevelNoNull() {
                this[this.tableParameter.LevelNoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until ChgBenchmark is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChgBenchmarkNull() {
                return this.IsNull(this.tableParameter.ChgBenchmarkColumn);
            }
            
            /// <summary>
            /// Clears ChgBenchmark to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChgBenchmarkNull() {
                this[this.tableParameter.ChgBenchmarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether the byte[] cell holds DBNull rather than an array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableParameter.UftsColumn);
            }
            
            /// <summary>
            /// Writes DBNull through the same ReadOnly check as the Ufts setter, so it succeeds
            /// only on a detached row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableParameter.UftsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until MoSysClosedFlag is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoSysClosedFlagNull() {
                return this.IsNull(this.tableParameter.MoSysClosedFlagColumn);
            }
            
            /// <summary>
            /// Clears MoSysClosedFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoSysClosedFlagNull() {
                this[this.tableParameter.MoSysClosedFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because of the default 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomDefaultStatusNull() {
                return this.IsNull(this.tableParameter.BomDefaultStatusColumn);
            }
            
            /// <summary>
            /// Writes DBNull, and the default 3 does not come back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomDefaultStatusNull() {
                this[this.tableParameter.BomDefaultStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because of the default 3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRoutingDefaultStatusNull() {
                return this.IsNull(this.tableParameter.PRoutingDefaultStatusColumn);
            }
            
            /// <summary>
            /// Writes DBNull in place of the stored status.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRoutingDefaultStatusNull() {
                this[this.tableParameter.PRoutingDefaultStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because of the default 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoUseBomStatusNull() {
                return this.IsNull(this.tableParameter.MoUseBomStatusColumn);
            }
            
            /// <summary>
            /// After this, the MoUseBomStatus getter throws; the column default 2 is not restored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoUseBomStatusNull() {
                this[this.tableParameter.MoUseBomStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because of the default 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoUseProutingStatusNull() {
                return this.IsNull(this.tableParameter.MoUseProutingStatusColumn);
            }
            
            /// <summary>
            /// Writes DBNull, replacing the default or assigned value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoUseProutingStatusNull() {
                this[this.tableParameter.MoUseProutingStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until ATPId is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsATPIdNull() {
                return this.IsNull(this.tableParameter.ATPIdColumn);
            }
            
            /// <summary>
            /// Clears ATPId to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetATPIdNull() {
                this[this.tableParameter.ATPIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because the default true is stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResponsesSoFlagNull() {
                return this.IsNull(this.tableParameter.ResponsesSoFlagColumn);
            }
            
            /// <summary>
            /// After this the getter throws instead of returning true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResponsesSoFlagNull() {
                this[this.tableParameter.ResponsesSoFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because of the default 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoLogStatusNull() {
                return this.IsNull(this.tableParameter.MoLogStatusColumn);
            }
            
            /// <summary>
            /// Replaces the stored status, 0 by default, with DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoLogStatusNull() {
                this[this.tableParameter.MoLogStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because of the default 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoWarnStatusNull() {
                return this.IsNull(this.tableParameter.MoWarnStatusColumn);
            }
            
            /// <summary>
            /// Replaces the stored value with DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoWarnStatusNull() {
                this[this.tableParameter.MoWarnStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until StartLeadDays is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartLeadDaysNull() {
                return this.IsNull(this.tableParameter.StartLeadDaysColumn);
            }
            
            /// <summary>
            /// Clears StartLeadDays to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartLeadDaysNull() {
                this[this.tableParameter.StartLeadDaysColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until DueLeadDays is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueLeadDaysNull() {
                return this.IsNull(this.tableParameter.DueLeadDaysColumn);
            }
            
            /// <summary>
            /// Clears DueLeadDays to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueLeadDaysNull() {
                this[this.tableParameter.DueLeadDaysColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until OverDueDays is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOverDueDaysNull() {
                return this.IsNull(this.tableParameter.OverDueDaysColumn);
            }
            
            /// <summary>
            /// Clears OverDueDays to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOverDueDaysNull() {
                this[this.tableParameter.OverDueDaysColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until OverPercent is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOverPercentNull() {
                return this.IsNull(this.tableParameter.OverPercentColumn);
            }
            
            /// <summary>
            /// Clears OverPercent to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOverPercentNull() {
                this[this.tableParameter.OverPercentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until OverQty is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOverQtyNull() {
                return this.IsNull(this.tableParameter.OverQtyColumn);
            }
            
            /// <summary>
            /// Clears OverQty to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOverQtyNull() {
                this[this.tableParameter.OverQtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until OpReportFlag is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpReportFlagNull() {
                return this.IsNull(this.tableParameter.OpReportFlagColumn);
            }
            
            /// <summary>
            /// Clears OpReportFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpReportFlagNull() {
                this[this.tableParameter.OpReportFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True until ReferenceChkFlag is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReferenceChkFlagNull() {
                return this.IsNull(this.tableParameter.ReferenceChkFlagColumn);
            }
            
            /// <summary>
            /// Clears ReferenceChkFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReferenceChkFlagNull() {
                this[this.tableParameter.ReferenceChkFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because of the default 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBoLogStatusNull() {
                return this.IsNull(this.tableParameter.BoLogStatusColumn);
            }
            
            /// <summary>
            /// Writes DBNull; the default 0 is not restored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBoLogStatusNull() {
                this[this.tableParameter.BoLogStatusColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on fresh rows because of the default 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredSourceNull() {
                return this.IsNull(this.tableParameter.DeclaredSourceColumn);
            }
            
            /// <summary>
            /// Writes DBNull; after this, the DeclaredSource getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredSourceNull() {
                this[this.tableParameter.DeclaredSourceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Looks the relation up by name on each call and returns the hyparameter rows whose Id
            /// equals this row's Id. Id is unique in hyparameter, so the array holds zero or one
            /// row. The cast works because hyparameterDataTable reports hyparameterRow as its row
            /// type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public hyparameterRow[] GethyparameterRows() {
                return ((hyparameterRow[])(this.GetChildRows(this.Table.ChildRelations["Parameter_hyParameter"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class hyparameterRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cast once when the row is built, so each property reaches its
            /// column field directly.
            /// </summary>
            private hyparameterDataTable tablehyparameter;
            
            /// <summary>
            /// Rows are created only by hyparameterDataTable through NewRowFromBuilder, so the cast
            /// of Table matches.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal hyparameterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablehyparameter = ((hyparameterDataTable)(this.Table));
            }
            
            /// <summary>
            /// No DBNull guard is needed for rows in the table, since Id is non-null there. On a
            /// detached row whose Id is still DBNull, the cast throws InvalidCastException
            /// directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Id {
                get {
                    return ((byte)(this[this.tablehyparameter.IdColumn]));
                }
                set {
                    this[this.tablehyparameter.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads false on a fresh row because of the column default. After SetTaxFlagNull it
            /// throws StrongTypingException instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TaxFlag {
                get {
                    try {
                        return ((bool)(this[this.tablehyparameter.TaxFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“TaxFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.TaxFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads 0.06 on a fresh row from NewhyparameterRow; a DBNull cell throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal LineAllow {
                get {
                    try {
                        return ((decimal)(this[this.tablehyparameter.LineAllowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“LineAllow”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.LineAllowColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads 0.36 on a fresh row; the setter takes any decimal without range checks.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TotAllow {
                get {
                    try {
                        return ((decimal)(this[this.tablehyparameter.TotAllowColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“TotAllow”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.TotAllowColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads false on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SalesFlag {
                get {
                    try {
                        return ((bool)(this[this.tablehyparameter.SalesFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“SalesFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.SalesFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads false on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool VendorFlag {
                get {
                    try {
                        return ((bool)(this[this.tablehyparameter.VendorFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“VendorFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.VendorFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads false on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool InventoryFlag {
                get {
                    try {
                        return ((bool)(this[this.tablehyparameter.InventoryFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“InventoryFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.InventoryFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads false on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool DeptFlag {
                get {
                    try {
                        return ((bool)(this[this.tablehyparameter.DeptFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“DeptFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.DeptFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads false on a fresh row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool PersonFlag {
                get {
                    try {
                        return ((bool)(this[this.tablehyparameter.PersonFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“PersonFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.PersonFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads false on a fresh row, like every other flag in this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SubOrderFlag {
                get {
                    try {
                        return ((bool)(this[this.tablehyparameter.SubOrderFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“hyparameter”中列“SubOrderFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablehyparameter.SubOrderFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter returns the Parameter row with the same Id, or null when none exists,
            /// since the relation enforces no foreign key. The setter copies the new parent's Id
            /// into this row's Id column, so assigning a parent changes this row's key and can
            /// collide with another row's Id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParameterRow ParameterRow {
                get {
                    return ((ParameterRow)(this.GetParentRow(this.Table.ParentRelations["Parameter_hyParameter"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Parameter_hyParameter"]);
                }
            }
            
            /// <summary>
            /// False on a fresh row because of the default false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxFlagNull() {
                return this.IsNull(this.tablehyparameter.TaxFlagColumn);
            }
            
            /// <summary>
            /// Writes DBNull; the default false is not restored, so TaxFlag then throws on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxFlagNull() {
                this[this.tablehyparameter.TaxFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on a fresh row because of the default 0.06.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLineAllowNull() {
                return this.IsNull(this.tablehyparameter.LineAllowColumn);
            }
            
            /// <summary>
            /// Replaces the allowance with DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLineAllowNull() {
                this[this.tablehyparameter.LineAllowColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// False on a fresh row because of the default 0.36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotAllowNull() {
                return this.IsNull(this.tablehyparameter.TotAllowColumn);
            }
            
            /// <summary>
            /// Replaces the total allowance with DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotAllowNull() {
                this[this.tablehyparameter.TotAllowColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether SalesFlag holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSalesFlagNull() {
                return this.IsNull(this.tablehyparameter.SalesFlagColumn);
            }
            
            /// <summary>
            /// Clears SalesFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSalesFlagNull() {
                this[this.tablehyparameter.SalesFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether VendorFlag holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVendorFlagNull() {
                return this.IsNull(this.tablehyparameter.VendorFlagColumn);
            }
            
            /// <summary>
            /// Clears VendorFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVendorFlagNull() {
                this[this.tablehyparameter.VendorFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether InventoryFlag holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInventoryFlagNull() {
                return this.IsNull(this.tablehyparameter.InventoryFlagColumn);
            }
            
            /// <summary>
            /// Clears InventoryFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInventoryFlagNull() {
                this[this.tablehyparameter.InventoryFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether DeptFlag holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeptFlagNull() {
                return this.IsNull(this.tablehyparameter.DeptFlagColumn);
            }
            
            /// <summary>
            /// Clears DeptFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeptFlagNull() {
                this[this.tablehyparameter.DeptFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether PersonFlag holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPersonFlagNull() {
                return this.IsNull(this.tablehyparameter.PersonFlagColumn);
            }
            
            /// <summary>
            /// Clears PersonFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPersonFlagNull() {
                this[this.tablehyparameter.PersonFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tells whether SubOrderFlag holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubOrderFlagNull() {
                return this.IsNull(this.tablehyparameter.SubOrderFlagColumn);
            }
            
            /// <summary>
            /// Clears SubOrderFlag to DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubOrderFlagNull() {
                this[this.tablehyparameter.SubOrderFlagColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ParameterRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row the notification concerns, fixed at construction; nothing in this class can
            /// change it afterwards.
            /// </summary>
            private ParameterRow eventRow;
            
            /// <summary>
            /// The DataRowAction taken from the untyped event, such as Add, Change or Delete.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// ParameterDataTable creates one of these for each typed event, passing the cast row
            /// and the base event's action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParameterRowChangeEvent(ParameterRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row as a ParameterRow, so handlers need no cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParameterRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The kind of change, copied from the underlying DataRowChangeEventArgs.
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
        public class hyparameterRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The hyparameter row the notification concerns, fixed at construction.
            /// </summary>
            private hyparameterRow eventRow;
            
            /// <summary>
            /// The action copied from the untyped row event.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// hyparameterDataTable creates one of these for each of its four typed events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public hyparameterRowChangeEvent(hyparameterRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row already cast to hyparameterRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public hyparameterRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The kind of change the row went through.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Signature of the four typed Parameter row events; sender is the ParameterDataTable
        /// raising them.
        /// </summary>
        public delegate void ParameterRowChangeEventHandler(object sender, ParameterRowChangeEvent e);
        
        /// <summary>
        /// Signature of the four typed hyparameter row events; sender is the hyparameterDataTable
        /// raising them.
        /// </summary>
        public delegate void hyparameterRowChangeEventHandler(object sender, hyparameterRowChangeEvent e);
    }
}
