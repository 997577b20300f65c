// The parts of the typed DataSet HistoryEX that its shipped pieces lack (the DataSet body, the table
// of assistant history and the members the order and order-detail history tables lack), written in the
// plain form of the generated code from the columns its rows use.
namespace SelsaRo.U8.Variation.History.EX {
    
    
    public partial class HistoryEX : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the order history table. InitClass fills it, and InitVars refreshes
        /// it when tables are re-read or removed. The typed property returns this field without a
        /// lookup, so it reflects only the last InitVars or InitClass run.
        /// </summary>
        private ex_order_historyDataTable tableex_order_history;
        
        /// <summary>
        /// Follows the same caching rule as the order field. It is null whenever the set held no
        /// table named ex_orderdetail_history at the last InitVars.
        /// </summary>
        private ex_orderdetail_historyDataTable tableex_orderdetail_history;
        
        /// <summary>
        /// The third cached table, which InitClass adds after the order and detail tables.
        /// </summary>
        private ex_orderassistant_historyDataTable tableex_orderassistant_history;
        
        /// <summary>
        /// Starts as IncludeSchema, so XML written from the set carries its schema by default. The
        /// SchemaSerializationMode override reads and writes this field, and Clone copies it to the
        /// new set.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds the full typed schema. InitClass runs between BeginInit and EndInit, so the set's
        /// properties and its three tables are put in place while it is in its initializing state,
        /// and EndInit finishes that before any caller can use the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public HistoryEX() {
            this.BeginInit();
            this.InitClass();
            // One handler instance is hooked to both Tables and Relations, so removing either a
            // table or a relation runs the same InitVars refresh. It is attached after InitClass,
            // so the three table additions never reach it.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. The base call passes false for schema construction, so this
        /// body restores the schema itself in one of two ways. The binary format already has the
        /// tables in place, while the XML format brings the schema as a string stored under the key
        /// XmlSchema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected HistoryEX(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // InitVars(false) rebinds only the set's table fields. Each typed table built from
            // serialization data runs its own InitVars in its protected constructor. The early
            // return skips the schema-string path entirely.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // On the XML path the schema text is read first, and the mode check below decides how
            // it is applied.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema, the schema is loaded into a throwaway plain DataSet, each known
            // table is re-created as its typed class, and Merge then adds the columns to those
            // typed tables. A table that the schema does not contain is skipped, so its field is
            // null after InitVars.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // The copying constructor takes only the name and table-level settings from the
                // plain table, not its columns. The columns arrive with the Merge further down.
                if ((ds.Tables["ex_order_history"] != null)) {
                    base.Tables.Add(new ex_order_historyDataTable(ds.Tables["ex_order_history"]));
                }
                if ((ds.Tables["ex_orderdetail_history"] != null)) {
                    base.Tables.Add(new ex_orderdetail_historyDataTable(ds.Tables["ex_orderdetail_history"]));
                }
                if ((ds.Tables["ex_orderassistant_history"] != null)) {
                    base.Tables.Add(new ex_orderassistant_historyDataTable(ds.Tables["ex_orderassistant_history"]));
                }
                // These copies make the typed set carry the name, prefix, namespace, locale, case
                // rule and constraint setting recorded in the schema, instead of the values
                // InitClass would have given a fresh set.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add adds from ds any
                // column or table that the typed set lacks. The typed tables above were created
                // with no columns, so every column comes from this call.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Now that the columns exist, InitVars() rebinds both the table fields and each
                // table's column fields.
                this.InitVars();
            }
            else {
                // With ExcludeSchema the schema string is read straight into this set, without
                // swapping in the typed table classes.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Reads the data rows into the tables whose schema was set up above, so it has to come
            // after the schema branch.
            this.GetSerializationData(info, context);
            // The handler is attached last, so the table additions made during deserialization do
            // not trigger it.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field instead of searching Tables. The attributes hide it from the
        /// property grid and have the designer serialize the table's contents rather than the
        /// reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ex_order_historyDataTable ex_order_history {
            get {
                return this.tableex_order_history;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ex_orderdetail_historyDataTable ex_orderdetail_history {
            get {
                return this.tableex_orderdetail_history;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ex_orderassistant_historyDataTable ex_orderassistant_history {
            get {
                return this.tableex_orderassistant_history;
            }
        }
        
        /// <summary>
        /// Overrides the base property so that the value lives in _schemaSerializationMode.
        /// InitClass and Clone set it through this property.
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
        /// Hides the base Tables with the same collection so that designer serialization can mark
        /// it Hidden. Code that reaches the collection through a plain DataSet reference gets the
        /// identical object.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Follows the same pattern for Relations. InitClass adds no relation, so this collection
        /// is empty unless a caller adds one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Rebuilds the three tables through InitClass inside BeginInit and EndInit. These are the
        /// public constructor's steps without attaching SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone returns a set of the same runtime type with the schema but no rows, so the
        /// cast holds. InitVars re-reads the clone's tables by name so its cached fields match the
        /// tables it actually holds. The serialization mode is copied because it is kept in a
        /// field, not in the schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            HistoryEX cln = ((HistoryEX)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps the designer from writing the Tables collection out, because
        /// InitClass rebuilds the tables anyway.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Same reason as for Tables: InitClass defines the whole schema, so the designer writes no
        /// Relations content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Entry point when the set is read through IXmlSerializable. With an inline schema, the
        /// XML (schema and data) is read into a plain DataSet and the known tables are rebuilt as
        /// typed classes before Merge copies schema and rows across. Otherwise the XML is read
        /// straight into this set and the cached fields are refreshed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset removes the tables InitClass created. That removal fires SchemaChanged,
                // whose InitVars sets the cached fields to null before the typed tables are added
                // back below.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                // A table that the XML does not mention is skipped, so after InitVars its field
                // stays null and its typed property returns null.
                if ((ds.Tables["ex_order_history"] != null)) {
                    base.Tables.Add(new ex_order_historyDataTable(ds.Tables["ex_order_history"]));
                }
                if ((ds.Tables["ex_orderdetail_history"] != null)) {
                    base.Tables.Add(new ex_orderdetail_historyDataTable(ds.Tables["ex_orderdetail_history"]));
                }
                if ((ds.Tables["ex_orderassistant_history"] != null)) {
                    base.Tables.Add(new ex_orderassistant_historyDataTable(ds.Tables["ex_orderassistant_history"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Here Merge copies rows as well as columns, because ReadXml filled ds with both
                // schema and data. With preserveChanges false, the incoming values take the place
                // of any existing ones.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an inline schema, the XML is read against the tables InitClass created.
                // InitVars afterwards re-reads the table fields by name.
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Writes the set's schema to a memory stream and parses it back as an XmlSchema. The null
        /// encoding makes the writer use UTF-8. The rewind to position 0 is needed because writing
        /// leaves the stream at its end, where the reader would find no content.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// This default form is the one used after schema changes, and it rebinds both the table
        /// fields and each table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Each table is looked up by its fixed name and cast to its typed class. A missing table
        /// leaves its field null and is not initialised further, and a table with that name but
        /// another class throws InvalidCastException. With initTable false only the set's own three
        /// fields change, as on the binary deserialization path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableex_order_history = ((ex_order_historyDataTable)(base.Tables["ex_order_history"]));
            if ((initTable == true)) {
                // The null check covers sets where this table is absent, such as after Reset or
                // after reading a schema that lacks it.
                if ((this.tableex_order_history != null)) {
                    this.tableex_order_history.InitVars();
                }
            }
            this.tableex_orderdetail_history = ((ex_orderdetail_historyDataTable)(base.Tables["ex_orderdetail_history"]));
            if ((initTable == true)) {
                if ((this.tableex_orderdetail_history != null)) {
                    this.tableex_orderdetail_history.InitVars();
                }
            }
            this.tableex_orderassistant_history = ((ex_orderassistant_historyDataTable)(base.Tables["ex_orderassistant_history"]));
            if ((initTable == true)) {
                if ((this.tableex_orderassistant_history != null)) {
                    this.tableex_orderassistant_history.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Defines the set's identity and adds the three typed tables, each of which builds its own
        /// columns in its public constructor. With EnforceConstraints true, any constraint the
        /// tables declare is checked as rows are added or changed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "HistoryEX";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/HistoryEX.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // This addition order is the Tables order for a freshly built set: order history at
            // index 0, detail at 1 and assistant at 2.
            this.tableex_order_history = new ex_order_historyDataTable();
            base.Tables.Add(this.tableex_order_history);
            this.tableex_orderdetail_history = new ex_orderdetail_historyDataTable();
            base.Tables.Add(this.tableex_orderdetail_history);
            this.tableex_orderassistant_history = new ex_orderassistant_historyDataTable();
            base.Tables.Add(this.tableex_orderassistant_history);
        }
        
        /// <summary>
        /// The designer calls a private ShouldSerialize method named after a property. Returning
        /// false stops it from writing the table properties, since their content is rebuilt by
        /// InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeex_order_history() {
            return false;
        }
        
        /// <summary>
        /// Same rule for the detail table property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeex_orderdetail_history() {
            return false;
        }
        
        /// <summary>
        /// Same rule for the assistant table property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeex_orderassistant_history() {
            return false;
        }
        
        /// <summary>
        /// Only removals rebind the cached fields. An Add leaves them unchanged, so a table added
        /// later under a known name is not picked up until InitVars runs for another reason, and a
        /// removed table's field becomes null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Static schema provider for the whole set. It creates a fresh HistoryEX to get its schema
        /// and adds that schema to the caller's XmlSchemaSet. It returns a complex type whose only
        /// content is an xs:any in the set's namespace, so a consumer validates the contents
        /// against the added schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            HistoryEX ds = new HistoryEX();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        public partial class ex_order_historyDataTable {
            /// <summary>
            /// Four private slots typed with ex_order_historyRowChangeEventHandler, one for each
            /// row phase: changing, changed, deleting and deleted.
            /// </summary>
            private ex_order_historyRowChangeEventHandler ex_order_historyRowChangingHandler;
            
            private ex_order_historyRowChangeEventHandler ex_order_historyRowChangedHandler;
            
            private ex_order_historyRowChangeEventHandler ex_order_historyRowDeletingHandler;
            
            private ex_order_historyRowChangeEventHandler ex_order_historyRowDeletedHandler;
            
            /// <summary>
            /// Each column field caches one DataColumn of the order history table so the typed
            /// accessors skip a name lookup. The fields start null and are assigned by the public
            /// constructor's InitClass call or by InitVars, so an accessor returns whatever the
            /// last of these found.
            /// </summary>
            private global::System.Data.DataColumn columnccomvencode;
            
            private global::System.Data.DataColumn columnguid;
            
            /// <summary>
            /// The name id recurs in the detail and assistant tables. The set declares no
            /// DataRelation, so rows of the three tables can only be matched by comparing values.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnccode;
            
            private global::System.Data.DataColumn columnccusordercode;
            
            private global::System.Data.DataColumn columnddate;
            
            private global::System.Data.DataColumn columncdepcode;
            
            private global::System.Data.DataColumn columncpersoncode;
            
            private global::System.Data.DataColumn columnitmid;
            
            private global::System.Data.DataColumn columnibustypeid;
            
            private global::System.Data.DataColumn columncstcode;
            
            private global::System.Data.DataColumn columnccuscode;
            
            private global::System.Data.DataColumn columniincotermid;
            
            private global::System.Data.DataColumn columncincotermremark;
            
            private global::System.Data.DataColumn columncexch_name;
            
            private global::System.Data.DataColumn columnfexchrate;
            
            private global::System.Data.DataColumn columnidec;
            
            private global::System.Data.DataColumn columnbcal;
            
            private global::System.Data.DataColumn columncsscode;
            
            private global::System.Data.DataColumn columncpaycode;
            
            private global::System.Data.DataColumn columniprearriveday;
            
            private global::System.Data.DataColumn columncsccode;
            
            private global::System.Data.DataColumn columnibatchshippingid;
            
            private global::System.Data.DataColumn columnitransportid;
            
            private global::System.Data.DataColumn columnccusaddress;
            
            private global::System.Data.DataColumn columnccusenaddr1;
            
            private global::System.Data.DataColumn columnccusenaddr2;
            
            private global::System.Data.DataColumn columnccusenaddr3;
            
            private global::System.Data.DataColumn columnccusenaddr4;
            
            private global::System.Data.DataColumn columnccusoaddress;
            
            private global::System.Data.DataColumn columnisportid;
            
            private global::System.Data.DataColumn columniaportid;
            
            private global::System.Data.DataColumn columnitportid;
            
            private global::System.Data.DataColumn columncsvencode;
            
            private global::System.Data.DataColumn columncmemos;
            
            private global::System.Data.DataColumn columnccusperson;
            
            private global::System.Data.DataColumn columncshipvencode;
            
            private global::System.Data.DataColumn columnccontainersize;
            
            private global::System.Data.DataColumn columnfcontainerqty;
            
            private global::System.Data.DataColumn columnfgeneraloverflowitem;
            
            private global::System.Data.DataColumn columnfgeneraloverflowrange;
            
            private global::System.Data.DataColumn columncinvgeneraldesc;
            
            private global::System.Data.DataColumn columnfsummoney;
            
            private global::System.Data.DataColumn columncchinesesummoney;
            
            private global::System.Data.DataColumn columncenglishsummoney;
            
            private global::System.Data.DataColumn columnfnatsummoney;
            
            private global::System.Data.DataColumn columnfgeneralcomremark;
            
            private global::System.Data.DataColumn columnfgeneralcomrate;
            
            private global::System.Data.DataColumn columnfgeneralcommoney;
            
            private global::System.Data.DataColumn columnfnatgeneralcommoney;
            
            private global::System.Data.DataColumn columnffobsummoney;
            
            private global::System.Data.DataColumn columnfnatfobsummoney;
            
            private global::System.Data.DataColumn columncstatexch_name;
            
            private global::System.Data.DataColumn columnfstatsummoney;
            
            private global::System.Data.DataColumn columnfgeneraltaxrate;
            
            private global::System.Data.DataColumn columncunitname;
            
            private global::System.Data.DataColumn columncunitenglish;
            
            private global::System.Data.DataColumn columncengaddress1;
            
            private global::System.Data.DataColumn columncengaddress2;
            
            private global::System.Data.DataColumn columncengaddress3;
            
            private global::System.Data.DataColumn columncengaddress4;
            
            private global::System.Data.DataColumn columncunittel;
            
            private global::System.Data.DataColumn columnicanchangepriceid;
            
            private global::System.Data.DataColumn columnioutaftercreditid;
            
            private global::System.Data.DataColumn columndlastedshippingdate;
            
            private global::System.Data.DataColumn columncmaker;
            
            private global::System.Data.DataColumn columncverifier;
            
            private global::System.Data.DataColumn columndverifierdate;
            
            private global::System.Data.DataColumn columncprinter;
            
            private global::System.Data.DataColumn columndprintdate;
            
            private global::System.Data.DataColumn columniprinttime;
            
            private global::System.Data.DataColumn columnccloser;
            
            private global::System.Data.DataColumn columndclosedate;
            
            private global::System.Data.DataColumn columncalter;
            
            private global::System.Data.DataColumn columndalterdate;
            
            /// <summary>
            /// iversion also appears in the detail and assistant tables. In the detail table it is
            /// one of the four values its Find method takes.
            /// </summary>
            private global::System.Data.DataColumn columniversion;
            
            private global::System.Data.DataColumn columnclocker;
            
            private global::System.Data.DataColumn columncquotationcodes;
            
            private global::System.Data.DataColumn columnifarecontrolid;
            
            private global::System.Data.DataColumn columnifarecontroltypeid;
            
            private global::System.Data.DataColumn columnivtid;
            
            private global::System.Data.DataColumn columncvouchtype;
            
            /// <summary>
            /// The detail table has a column named ufts_source, which is separate from this ufts
            /// column.
            /// </summary>
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columniverifystate;
            
            private global::System.Data.DataColumn columnbdraft;
            
            private global::System.Data.DataColumn columniyear;
            
            private global::System.Data.DataColumn columndtime;
            
            private global::System.Data.DataColumn columncreceivecompany;
            
            private global::System.Data.DataColumn columncreceiveaddress;
            
            private global::System.Data.DataColumn columncreceiveperson;
            
            private global::System.Data.DataColumn columncprocessordercode;
            
            private global::System.Data.DataColumn columniexecutetimes;
            
            private global::System.Data.DataColumn columnprocessguid;
            
            private global::System.Data.DataColumn columndplanbegin;
            
            private global::System.Data.DataColumn columndplanend;
            
            private global::System.Data.DataColumn columniplanperiod;
            
            private global::System.Data.DataColumn columncprocessdepcode;
            
            private global::System.Data.DataColumn columncprocesspersoncode;
            
            private global::System.Data.DataColumn columndactualbegin;
            
            private global::System.Data.DataColumn columndactualend;
            
            private global::System.Data.DataColumn columniactualperiod;
            
            /// <summary>
            /// cdefine1 to cdefine16 are this table's numbered define columns. The detail table
            /// carries its own run, cdefine22 to cdefine37, so the numbers do not overlap between
            /// the two tables.
            /// </summary>
            private global::System.Data.DataColumn columncdefine1;
            
            private global::System.Data.DataColumn columncdefine2;
            
            private global::System.Data.DataColumn columncdefine3;
            
            private global::System.Data.DataColumn columncdefine4;
            
            private global::System.Data.DataColumn columncdefine5;
            
            private global::System.Data.DataColumn columncdefine6;
            
            private global::System.Data.DataColumn columncdefine7;
            
            private global::System.Data.DataColumn columncdefine8;
            
            private global::System.Data.DataColumn columncdefine9;
            
            private global::System.Data.DataColumn columncdefine10;
            
            private global::System.Data.DataColumn columncdefine11;
            
            private global::System.Data.DataColumn columncdefine12;
            
            private global::System.Data.DataColumn columncdefine13;
            
            private global::System.Data.DataColumn columncdefine14;
            
            private global::System.Data.DataColumn columncdefine15;
            
            private global::System.Data.DataColumn columncdefine16;
            
            private global::System.Data.DataColumn columncgatheringplan;
            
            private global::System.Data.DataColumn columnffreightsum;
            
            private global::System.Data.DataColumn columnfnatfreightsum;
            
            private global::System.Data.DataColumn columnbfreighttofare;
            
            private global::System.Data.DataColumn columnfinsurancesum;
            
            private global::System.Data.DataColumn columnfnatinsurancesum;
            
            private global::System.Data.DataColumn columncinsurancevencode;
            
            private global::System.Data.DataColumn columnbinsurancetofare;
            
            private global::System.Data.DataColumn columnbcommisiontype;
            
            private global::System.Data.DataColumn columnbcommisiontofare;
            
            /// <summary>
            /// HistoryId, VariationAction, VariationLogId and SubVariationAction close the column
            /// list of all three history tables. In the assistant table they are long, byte, int
            /// and byte, and the detail table's Find takes HistoryId as long and VariationLogId as
            /// int.
            /// </summary>
            private global::System.Data.DataColumn columnHistoryId;
            
            private global::System.Data.DataColumn columnVariationAction;
            
            private global::System.Data.DataColumn columnVariationLogId;
            
            private global::System.Data.DataColumn columnSubVariationAction;
            
            /// <summary>
            /// The name is set before BeginInit. InitClass then creates the columns and binds the
            /// fields while the table is initializing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_order_historyDataTable() {
                this.TableName = "ex_order_history";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps an untyped table read from a schema. It copies the name, Prefix and
            /// MinimumCapacity. CaseSensitive, Locale and Namespace are taken only when they differ
            /// from those of the source table's DataSet, so matching values are left to come from
            /// the set this table joins. The source must belong to a DataSet, or reading
            /// table.DataSet throws NullReferenceException. No columns are copied.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ex_order_historyDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by culture name. For example, a source table in de-DE
                // inside an en-US set copies de-DE, while an en-US table in that set leaves Locale
                // untouched.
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
            /// The base restores the columns and rows from the serialization data, and InitVars
            /// then binds the column fields to them by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ex_order_historyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column accessors return the cached field and never search Columns, so they keep
            /// returning whatever InitVars or InitClass last assigned. The debugger steps over them
            /// by default because of DebuggerNonUserCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccomvencodeColumn {
                get {
                    return this.columnccomvencode;
                }
            }
            
            /// <summary>
            /// The order table calls this column guid, while the detail table has guids and
            /// guid_source. The names differ, so code copying values between tables must map them
            /// by hand.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn guidColumn {
                get {
                    return this.columnguid;
                }
            }
            
            /// <summary>
            /// Passing this DataColumn to a row's indexer instead of the string id avoids a name
            /// search on each access.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccodeColumn {
                get {
                    return this.columnccode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusordercodeColumn {
                get {
                    return this.columnccusordercode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ddateColumn {
                get {
                    return this.columnddate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdepcodeColumn {
                get {
                    return this.columncdepcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cpersoncodeColumn {
                get {
                    return this.columncpersoncode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn itmidColumn {
                get {
                    return this.columnitmid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ibustypeidColumn {
                get {
                    return this.columnibustypeid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cstcodeColumn {
                get {
                    return this.columncstcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccuscodeColumn {
                get {
                    return this.columnccuscode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iincotermidColumn {
                get {
                    return this.columniincotermid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cincotermremarkColumn {
                get {
                    return this.columncincotermremark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cexch_nameColumn {
                get {
                    return this.columncexch_name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fexchrateColumn {
                get {
                    return this.columnfexchrate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idecColumn {
                get {
                    return this.columnidec;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bcalColumn {
                get {
                    return this.columnbcal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn csscodeColumn {
                get {
                    return this.columncsscode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cpaycodeColumn {
                get {
                    return this.columncpaycode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iprearrivedayColumn {
                get {
                    return this.columniprearriveday;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn csccodeColumn {
                get {
                    return this.columncsccode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ibatchshippingidColumn {
                get {
                    return this.columnibatchshippingid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn itransportidColumn {
                get {
                    return this.columnitransportid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusaddressColumn {
                get {
                    return this.columnccusaddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusenaddr1Column {
                get {
                    return this.columnccusenaddr1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusenaddr2Column {
                get {
                    return this.columnccusenaddr2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusenaddr3Column {
                get {
                    return this.columnccusenaddr3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusenaddr4Column {
                get {
                    return this.columnccusenaddr4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusoaddressColumn {
                get {
                    return this.columnccusoaddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn isportidColumn {
                get {
                    return this.columnisportid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iaportidColumn {
                get {
                    return this.columniaportid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn itportidColumn {
                get {
                    return this.columnitportid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn csvencodeColumn {
                get {
                    return this.columncsvencode;
                }
            }
            
            /// <summary>
            /// The detail table names its similar column cmemo, without the trailing s. Each
            /// accessor returns only its own table's column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cmemosColumn {
                get {
                    return this.columncmemos;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccuspersonColumn {
                get {
                    return this.columnccusperson;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cshipvencodeColumn {
                get {
                    return this.columncshipvencode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccontainersizeColumn {
                get {
                    return this.columnccontainersize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fcontainerqtyColumn {
                get {
                    return this.columnfcontainerqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgeneraloverflowitemColumn {
                get {
                    return this.columnfgeneraloverflowitem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgeneraloverflowrangeColumn {
                get {
                    return this.columnfgeneraloverflowrange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cinvgeneraldescColumn {
                get {
                    return this.columncinvgeneraldesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fsummoneyColumn {
                get {
                    return this.columnfsummoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cchinesesummoneyColumn {
                get {
                    return this.columncchinesesummoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cenglishsummoneyColumn {
                get {
                    return this.columncenglishsummoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatsummoneyColumn {
                get {
                    return this.columnfnatsummoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgeneralcomremarkColumn {
                get {
                    return this.columnfgeneralcomremark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgeneralcomrateColumn {
                get {
                    return this.columnfgeneralcomrate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgeneralcommoneyColumn {
                get {
                    return this.columnfgeneralcommoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatgeneralcommoneyColumn {
                get {
                    return this.columnfnatgeneralcommoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ffobsummoneyColumn {
                get {
                    return this.columnffobsummoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatfobsummoneyColumn {
                get {
                    return this.columnfnatfobsummoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cstatexch_nameColumn {
                get {
                    return this.columncstatexch_name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fstatsummoneyColumn {
                get {
                    return this.columnfstatsummoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgeneraltaxrateColumn {
                get {
                    return this.columnfgeneraltaxrate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cunitnameColumn {
                get {
                    return this.columncunitname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cunitenglishColumn {
                get {
                    return this.columncunitenglish;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cengaddress1Column {
                get {
                    return this.columncengaddress1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cengaddress2Column {
                get {
                    return this.columncengaddress2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cengaddress3Column {
                get {
                    return this.columncengaddress3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cengaddress4Column {
                get {
                    return this.columncengaddress4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cunittelColumn {
                get {
                    return this.columncunittel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn icanchangepriceidColumn {
                get {
                    return this.columnicanchangepriceid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ioutaftercreditidColumn {
                get {
                    return this.columnioutaftercreditid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dlastedshippingdateColumn {
                get {
                    return this.columndlastedshippingdate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cmakerColumn {
                get {
                    return this.columncmaker;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cverifierColumn {
                get {
                    return this.columncverifier;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dverifierdateColumn {
                get {
                    return this.columndverifierdate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cprinterColumn {
                get {
                    return this.columncprinter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dprintdateColumn {
                get {
                    return this.columndprintdate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iprinttimeColumn {
                get {
                    return this.columniprinttime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccloserColumn {
                get {
                    return this.columnccloser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dclosedateColumn {
                get {
                    return this.columndclosedate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn calterColumn {
                get {
                    return this.columncalter;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dalterdateColumn {
                get {
                    return this.columndalterdate;
                }
            }
            
            /// <summary>
            /// This is the order table's own iversion column. The detail table's iversion is a
            /// separate DataColumn object, even though the names match.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iversionColumn {
                get {
                    return this.columniversion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn clockerColumn {
                get {
                    return this.columnclocker;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cquotationcodesColumn {
                get {
                    return this.columncquotationcodes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ifarecontrolidColumn {
                get {
                    return this.columnifarecontrolid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ifarecontroltypeidColumn {
                get {
                    return this.columnifarecontroltypeid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ivtidColumn {
                get {
                    return this.columnivtid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cvouchtypeColumn {
                get {
                    return this.columncvouchtype;
                }
            }
            
            /// <summary>
            /// uftsColumn returns this table's ufts. The detail table's ufts_sourceColumn is a
            /// different column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn uftsColumn {
                get {
                    return this.columnufts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iverifystateColumn {
                get {
                    return this.columniverifystate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bdraftColumn {
                get {
                    return this.columnbdraft;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iyearColumn {
                get {
                    return this.columniyear;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dtimeColumn {
                get {
                    return this.columndtime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn creceivecompanyColumn {
                get {
                    return this.columncreceivecompany;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn creceiveaddressColumn {
                get {
                    return this.columncreceiveaddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn creceivepersonColumn {
                get {
                    return this.columncreceiveperson;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cprocessordercodeColumn {
                get {
                    return this.columncprocessordercode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iexecutetimesColumn {
                get {
                    return this.columniexecutetimes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn processguidColumn {
                get {
                    return this.columnprocessguid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dplanbeginColumn {
                get {
                    return this.columndplanbegin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dplanendColumn {
                get {
                    return this.columndplanend;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iplanperiodColumn {
                get {
                    return this.columniplanperiod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cprocessdepcodeColumn {
                get {
                    return this.columncprocessdepcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cprocesspersoncodeColumn {
                get {
                    return this.columncprocesspersoncode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dactualbeginColumn {
                get {
                    return this.columndactualbegin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dactualendColumn {
                get {
                    return this.columndactualend;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iactualperiodColumn {
                get {
                    return this.columniactualperiod;
                }
            }
            
            /// <summary>
            /// Accessors for the numbered define columns start here at cdefine1. Each one returns
            /// the field InitVars bound by the exact name, such as cdefine1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine1Column {
                get {
                    return this.columncdefine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine2Column {
                get {
                    return this.columncdefine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine3Column {
                get {
                    return this.columncdefine3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine4Column {
                get {
                    return this.columncdefine4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine5Column {
                get {
                    return this.columncdefine5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine6Column {
                get {
                    return this.columncdefine6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine7Column {
                get {
                    return this.columncdefine7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine8Column {
                get {
                    return this.columncdefine8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine9Column {
                get {
                    return this.columncdefine9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine10Column {
                get {
                    return this.columncdefine10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine11Column {
                get {
                    return this.columncdefine11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine12Column {
                get {
                    return this.columncdefine12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine13Column {
                get {
                    return this.columncdefine13;
                }
            }
        }
        
        /// <summary>
        /// Signature for the order table's row events. The sender is the raising table, and e
        /// carries the typed row and the DataRowAction.
        /// </summary>
        public delegate void ex_order_historyRowChangeEventHandler(object sender, ex_order_historyRowChangeEvent e);
        
        
        public partial class ex_orderdetail_historyDataTable {
            /// <summary>
            /// Column fields of the detail history table. The public constructor's InitClass call
            /// or InitVars assigns them, each by the exact column name used in InitVars below.
            /// </summary>
            private global::System.Data.DataColumn columnguids;
            
            private global::System.Data.DataColumn columnid;
            
            /// <summary>
            /// autoid is the first of the four values FindByautoidiversionHistoryIdVariationLogId
            /// passes to Rows.Find. The row class reads it with a bare int cast.
            /// </summary>
            private global::System.Data.DataColumn columnautoid;
            
            private global::System.Data.DataColumn columnccusinvcode;
            
            private global::System.Data.DataColumn columnccusinvname;
            
            private global::System.Data.DataColumn columncinvcode;
            
            private global::System.Data.DataColumn columncsacomunitcode;
            
            private global::System.Data.DataColumn columnfquantity;
            
            private global::System.Data.DataColumn columnfchangrate;
            
            private global::System.Data.DataColumn columnfnum;
            
            private global::System.Data.DataColumn columnfoverflowrange;
            
            private global::System.Data.DataColumn columncpackinfo;
            
            private global::System.Data.DataColumn columnfpackqty;
            
            private global::System.Data.DataColumn columncwcomunitcode;
            
            private global::System.Data.DataColumn columnfnweight;
            
            private global::System.Data.DataColumn columnfgweight;
            
            private global::System.Data.DataColumn columnfnweights;
            
            private global::System.Data.DataColumn columnfgweights;
            
            private global::System.Data.DataColumn columncvcomunitcode;
            
            private global::System.Data.DataColumn columnfvolume;
            
            private global::System.Data.DataColumn columncvolumes;
            
            private global::System.Data.DataColumn columncpacksize;
            
            private global::System.Data.DataColumn columncmaterialsize;
            
            private global::System.Data.DataColumn columnfquotedprice;
            
            private global::System.Data.DataColumn columnftaxprice;
            
            private global::System.Data.DataColumn columnftaxmoney;
            
            private global::System.Data.DataColumn columnfprice;
            
            private global::System.Data.DataColumn columnfmoney;
            
            private global::System.Data.DataColumn columnftax;
            
            private global::System.Data.DataColumn columnfnattaxprice;
            
            private global::System.Data.DataColumn columnfnattaxmoney;
            
            private global::System.Data.DataColumn columnfnatprice;
            
            private global::System.Data.DataColumn columnfnatmoney;
            
            private global::System.Data.DataColumn columnfnattax;
            
            private global::System.Data.DataColumn columnftaxrate;
            
            private global::System.Data.DataColumn columnkl;
            
            private global::System.Data.DataColumn columnkl2;
            
            private global::System.Data.DataColumn columndk;
            
            private global::System.Data.DataColumn columndk2;
            
            private global::System.Data.DataColumn columnfdiscount;
            
            private global::System.Data.DataColumn columnfnatdiscount;
            
            private global::System.Data.DataColumn columnicomcriterionid;
            
            private global::System.Data.DataColumn columnicomruleid;
            
            private global::System.Data.DataColumn columnfcomrate;
            
            private global::System.Data.DataColumn columnfcomcoefficient;
            
            private global::System.Data.DataColumn columnfcommoney;
            
            private global::System.Data.DataColumn columnfnatcommoney;
            
            private global::System.Data.DataColumn columnffreight;
            
            private global::System.Data.DataColumn columnfnatfreight;
            
            private global::System.Data.DataColumn columnfinsurance;
            
            private global::System.Data.DataColumn columnfnatinsurance;
            
            private global::System.Data.DataColumn columnffobmoney;
            
            private global::System.Data.DataColumn columnfnatfobmoney;
            
            private global::System.Data.DataColumn columncitem_class;
            
            private global::System.Data.DataColumn columncitem_cname;
            
            private global::System.Data.DataColumn columncitemcode;
            
            private global::System.Data.DataColumn columncitemname;
            
            private global::System.Data.DataColumn columncmemo;
            
            private global::System.Data.DataColumn columndshippingdate;
            
            private global::System.Data.DataColumn columndcompletedate;
            
            private global::System.Data.DataColumn columnirowno;
            
            private global::System.Data.DataColumn columnclinecloser;
            
            private global::System.Data.DataColumn columndlineclosedate;
            
            private global::System.Data.DataColumn columnfpuqty;
            
            private global::System.Data.DataColumn columnfmoqty;
            
            private global::System.Data.DataColumn columnfsaleqty;
            
            private global::System.Data.DataColumn columnfunsaleqty;
            
            private global::System.Data.DataColumn columnfstockupqty;
            
            private global::System.Data.DataColumn columnfoutqty;
            
            private global::System.Data.DataColumn columnfunoutqty;
            
            private global::System.Data.DataColumn columnfinvoiceqty;
            
            private global::System.Data.DataColumn columnfuninvoiceqty;
            
            private global::System.Data.DataColumn columnfgatheringqty;
            
            private global::System.Data.DataColumn columnfpayqty;
            
            private global::System.Data.DataColumn columncquotationcode;
            
            private global::System.Data.DataColumn columniconfigstatusid;
            
            private global::System.Data.DataColumn columnippartseqid;
            
            private global::System.Data.DataColumn columnicusbomid;
            
            private global::System.Data.DataColumn columnfppartqty;
            
            private global::System.Data.DataColumn columnbpricecontailtax;
            
            private global::System.Data.DataColumn columnbpuflag;
            
            private global::System.Data.DataColumn columnbmoflag;
            
            private global::System.Data.DataColumn columnbsaleflag;
            
            private global::System.Data.DataColumn columnbcreditflag;
            
            private global::System.Data.DataColumn columnbchargeflg;
            
            private global::System.Data.DataColumn columnbexecute;
            
            /// <summary>
            /// iversion is the second value of the detail table's Find key.
            /// </summary>
            private global::System.Data.DataColumn columniversion;
            
            private global::System.Data.DataColumn columnobjectid_source;
            
            private global::System.Data.DataColumn columnguid_source;
            
            private global::System.Data.DataColumn columnufts_source;
            
            private global::System.Data.DataColumn columniexecutetime;
            
            private global::System.Data.DataColumn columnaddversion;
            
            private global::System.Data.DataColumn columnfsalenum;
            
            private global::System.Data.DataColumn columnfsalemoney;
            
            private global::System.Data.DataColumn columnfnatsalemoney;
            
            private global::System.Data.DataColumn columnfstockupnum;
            
            private global::System.Data.DataColumn columnfpunum;
            
            private global::System.Data.DataColumn columnfmonum;
            
            private global::System.Data.DataColumn columnfunsalenum;
            
            private global::System.Data.DataColumn columnfunsalemoney;
            
            private global::System.Data.DataColumn columnfnatunsalemoney;
            
            private global::System.Data.DataColumn columnfoutnum;
            
            private global::System.Data.DataColumn columnfunoutnum;
            
            private global::System.Data.DataColumn columnfinvoicenum;
            
            private global::System.Data.DataColumn columnfinvoicemoney;
            
            private global::System.Data.DataColumn columnfnatinvoicemoney;
            
            private global::System.Data.DataColumn columnfuninvoicenum;
            
            private global::System.Data.DataColumn columnfuninvoicemoney;
            
            private global::System.Data.DataColumn columnfnatuninvoicemoney;
            
            private global::System.Data.DataColumn columnfgatheringmoney;
            
            private global::System.Data.DataColumn columnfnatgatheringmoney;
            
            private global::System.Data.DataColumn columnfpaymoney;
            
            private global::System.Data.DataColumn columnfnatpaymoney;
            
            /// <summary>
            /// cdefine22 to cdefine37 are sixteen columns. Their numbering continues past the order
            /// table's cdefine1 to cdefine16, so no define number is shared between the two tables.
            /// </summary>
            private global::System.Data.DataColumn columncdefine22;
            
            private global::System.Data.DataColumn columncdefine23;
            
            private global::System.Data.DataColumn columncdefine24;
            
            private global::System.Data.DataColumn columncdefine25;
            
            private global::System.Data.DataColumn columncdefine26;
            
            private global::System.Data.DataColumn columncdefine27;
            
            private global::System.Data.DataColumn columncdefine28;
            
            private global::System.Data.DataColumn columncdefine29;
            
            private global::System.Data.DataColumn columncdefine30;
            
            private global::System.Data.DataColumn columncdefine31;
            
            private global::System.Data.DataColumn columncdefine32;
            
            private global::System.Data.DataColumn columncdefine33;
            
            private global::System.Data.DataColumn columncdefine34;
            
            private global::System.Data.DataColumn columncdefine35;
            
            private global::System.Data.DataColumn columncdefine36;
            
            private global::System.Data.DataColumn columncdefine37;
            
            /// <summary>
            /// cfree1 to cfree10 are ten separate columns, each bound by its own name in InitVars.
            /// </summary>
            private global::System.Data.DataColumn columncfree1;
            
            private global::System.Data.DataColumn columncfree2;
            
            private global::System.Data.DataColumn columncfree3;
            
            private global::System.Data.DataColumn columncfree4;
            
            private global::System.Data.DataColumn columncfree5;
            
            private global::System.Data.DataColumn columncfree6;
            
            private global::System.Data.DataColumn columncfree7;
            
            private global::System.Data.DataColumn columncfree8;
            
            private global::System.Data.DataColumn columncfree9;
            
            private global::System.Data.DataColumn columncfree10;
            
            private global::System.Data.DataColumn columnballpurchase;
            
            private global::System.Data.DataColumn columnfprekeepprtnum;
            
            private global::System.Data.DataColumn columnfprekeepprtqty;
            
            private global::System.Data.DataColumn columnfprekeepchdqty;
            
            private global::System.Data.DataColumn columnfprekeepchdnum;
            
            private global::System.Data.DataColumn columnfimqty;
            
            private global::System.Data.DataColumn columnflength;
            
            private global::System.Data.DataColumn columnfwidth;
            
            private global::System.Data.DataColumn columnfheight;
            
            private global::System.Data.DataColumn columnfcost;
            
            private global::System.Data.DataColumn columnfgrossrate;
            
            private global::System.Data.DataColumn columncvencode;
            
            private global::System.Data.DataColumn columncenterprise;
            
            private global::System.Data.DataColumn columnfcompensatemoney;
            
            private global::System.Data.DataColumn columnfnatcompensatemoney;
            
            /// <summary>
            /// HistoryId is the third value of the Find key, passed as long.
            /// </summary>
            private global::System.Data.DataColumn columnHistoryId;
            
            private global::System.Data.DataColumn columnVariationAction;
            
            /// <summary>
            /// VariationLogId is the fourth value of the Find key, passed as int.
            /// </summary>
            private global::System.Data.DataColumn columnVariationLogId;
            
            private global::System.Data.DataColumn columnSubVariationAction;
            
            /// <summary>
            /// The name is set first. InitClass then builds the columns between BeginInit and
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderdetail_historyDataTable() {
                this.TableName = "ex_orderdetail_history";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Applies the order table's copying rule to the detail table. The source must belong
            /// to a DataSet, and only table-level settings are taken, so the columns come from the
            /// later Merge.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ex_orderdetail_historyDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Comparing culture names means a source locale equal to its set's locale is not
                // copied and is left to come from the set.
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
            /// After the base restores columns and rows, InitVars binds the column fields. Without
            /// it, every column accessor would return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ex_orderdetail_historyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The row property guids reads its cell through this column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn guidsColumn {
                get {
                    return this.columnguids;
                }
            }
            
            /// <summary>
            /// IsidNull and SetidNull on the row use this column to test and clear id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            /// <summary>
            /// autoidColumn is the column behind the first Find value. Its row getter has no
            /// try/catch, so DBNull surfaces as a plain InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn autoidColumn {
                get {
                    return this.columnautoid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusinvcodeColumn {
                get {
                    return this.columnccusinvcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccusinvnameColumn {
                get {
                    return this.columnccusinvname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cinvcodeColumn {
                get {
                    return this.columncinvcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn csacomunitcodeColumn {
                get {
                    return this.columncsacomunitcode;
                }
            }
            
            /// <summary>
            /// The row's fquantity, fchangrate and fnum properties unbox their cells as decimal
            /// through these columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fquantityColumn {
                get {
                    return this.columnfquantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fchangrateColumn {
                get {
                    return this.columnfchangrate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnumColumn {
                get {
                    return this.columnfnum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn foverflowrangeColumn {
                get {
                    return this.columnfoverflowrange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cpackinfoColumn {
                get {
                    return this.columncpackinfo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fpackqtyColumn {
                get {
                    return this.columnfpackqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cwcomunitcodeColumn {
                get {
                    return this.columncwcomunitcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnweightColumn {
                get {
                    return this.columnfnweight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgweightColumn {
                get {
                    return this.columnfgweight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnweightsColumn {
                get {
                    return this.columnfnweights;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgweightsColumn {
                get {
                    return this.columnfgweights;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cvcomunitcodeColumn {
                get {
                    return this.columncvcomunitcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fvolumeColumn {
                get {
                    return this.columnfvolume;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cvolumesColumn {
                get {
                    return this.columncvolumes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cpacksizeColumn {
                get {
                    return this.columncpacksize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cmaterialsizeColumn {
                get {
                    return this.columncmaterialsize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fquotedpriceColumn {
                get {
                    return this.columnfquotedprice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ftaxpriceColumn {
                get {
                    return this.columnftaxprice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ftaxmoneyColumn {
                get {
                    return this.columnftaxmoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fpriceColumn {
                get {
                    return this.columnfprice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fmoneyColumn {
                get {
                    return this.columnfmoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ftaxColumn {
                get {
                    return this.columnftax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnattaxpriceColumn {
                get {
                    return this.columnfnattaxprice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnattaxmoneyColumn {
                get {
                    return this.columnfnattaxmoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatpriceColumn {
                get {
                    return this.columnfnatprice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatmoneyColumn {
                get {
                    return this.columnfnatmoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnattaxColumn {
                get {
                    return this.columnfnattax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ftaxrateColumn {
                get {
                    return this.columnftaxrate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn klColumn {
                get {
                    return this.columnkl;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn kl2Column {
                get {
                    return this.columnkl2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dkColumn {
                get {
                    return this.columndk;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dk2Column {
                get {
                    return this.columndk2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fdiscountColumn {
                get {
                    return this.columnfdiscount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatdiscountColumn {
                get {
                    return this.columnfnatdiscount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn icomcriterionidColumn {
                get {
                    return this.columnicomcriterionid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn icomruleidColumn {
                get {
                    return this.columnicomruleid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fcomrateColumn {
                get {
                    return this.columnfcomrate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fcomcoefficientColumn {
                get {
                    return this.columnfcomcoefficient;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fcommoneyColumn {
                get {
                    return this.columnfcommoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatcommoneyColumn {
                get {
                    return this.columnfnatcommoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ffreightColumn {
                get {
                    return this.columnffreight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatfreightColumn {
                get {
                    return this.columnfnatfreight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn finsuranceColumn {
                get {
                    return this.columnfinsurance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatinsuranceColumn {
                get {
                    return this.columnfnatinsurance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ffobmoneyColumn {
                get {
                    return this.columnffobmoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatfobmoneyColumn {
                get {
                    return this.columnfnatfobmoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn citem_classColumn {
                get {
                    return this.columncitem_class;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn citem_cnameColumn {
                get {
                    return this.columncitem_cname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn citemcodeColumn {
                get {
                    return this.columncitemcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn citemnameColumn {
                get {
                    return this.columncitemname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cmemoColumn {
                get {
                    return this.columncmemo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dshippingdateColumn {
                get {
                    return this.columndshippingdate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dcompletedateColumn {
                get {
                    return this.columndcompletedate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn irownoColumn {
                get {
                    return this.columnirowno;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn clinecloserColumn {
                get {
                    return this.columnclinecloser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dlineclosedateColumn {
                get {
                    return this.columndlineclosedate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fpuqtyColumn {
                get {
                    return this.columnfpuqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fmoqtyColumn {
                get {
                    return this.columnfmoqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fsaleqtyColumn {
                get {
                    return this.columnfsaleqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn funsaleqtyColumn {
                get {
                    return this.columnfunsaleqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fstockupqtyColumn {
                get {
                    return this.columnfstockupqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn foutqtyColumn {
                get {
                    return this.columnfoutqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn funoutqtyColumn {
                get {
                    return this.columnfunoutqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn finvoiceqtyColumn {
                get {
                    return this.columnfinvoiceqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn funinvoiceqtyColumn {
                get {
                    return this.columnfuninvoiceqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgatheringqtyColumn {
                get {
                    return this.columnfgatheringqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fpayqtyColumn {
                get {
                    return this.columnfpayqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cquotationcodeColumn {
                get {
                    return this.columncquotationcode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iconfigstatusidColumn {
                get {
                    return this.columniconfigstatusid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ippartseqidColumn {
                get {
                    return this.columnippartseqid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn icusbomidColumn {
                get {
                    return this.columnicusbomid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fppartqtyColumn {
                get {
                    return this.columnfppartqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bpricecontailtaxColumn {
                get {
                    return this.columnbpricecontailtax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bpuflagColumn {
                get {
                    return this.columnbpuflag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bmoflagColumn {
                get {
                    return this.columnbmoflag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bsaleflagColumn {
                get {
                    return this.columnbsaleflag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bcreditflagColumn {
                get {
                    return this.columnbcreditflag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bchargeflgColumn {
                get {
                    return this.columnbchargeflg;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bexecuteColumn {
                get {
                    return this.columnbexecute;
                }
            }
            
            /// <summary>
            /// This is the detail table's iversion column, the second Find value. It is distinct
            /// from the order and assistant tables' columns of the same name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iversionColumn {
                get {
                    return this.columniversion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn objectid_sourceColumn {
                get {
                    return this.columnobjectid_source;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn guid_sourceColumn {
                get {
                    return this.columnguid_source;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ufts_sourceColumn {
                get {
                    return this.columnufts_source;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iexecutetimeColumn {
                get {
                    return this.columniexecutetime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn addversionColumn {
                get {
                    return this.columnaddversion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fsalenumColumn {
                get {
                    return this.columnfsalenum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fsalemoneyColumn {
                get {
                    return this.columnfsalemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatsalemoneyColumn {
                get {
                    return this.columnfnatsalemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fstockupnumColumn {
                get {
                    return this.columnfstockupnum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fpunumColumn {
                get {
                    return this.columnfpunum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fmonumColumn {
                get {
                    return this.columnfmonum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn funsalenumColumn {
                get {
                    return this.columnfunsalenum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn funsalemoneyColumn {
                get {
                    return this.columnfunsalemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatunsalemoneyColumn {
                get {
                    return this.columnfnatunsalemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn foutnumColumn {
                get {
                    return this.columnfoutnum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn funoutnumColumn {
                get {
                    return this.columnfunoutnum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn finvoicenumColumn {
                get {
                    return this.columnfinvoicenum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn finvoicemoneyColumn {
                get {
                    return this.columnfinvoicemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatinvoicemoneyColumn {
                get {
                    return this.columnfnatinvoicemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn funinvoicenumColumn {
                get {
                    return this.columnfuninvoicenum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn funinvoicemoneyColumn {
                get {
                    return this.columnfuninvoicemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatuninvoicemoneyColumn {
                get {
                    return this.columnfnatuninvoicemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgatheringmoneyColumn {
                get {
                    return this.columnfgatheringmoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatgatheringmoneyColumn {
                get {
                    return this.columnfnatgatheringmoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fpaymoneyColumn {
                get {
                    return this.columnfpaymoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatpaymoneyColumn {
                get {
                    return this.columnfnatpaymoney;
                }
            }
            
            /// <summary>
            /// Accessors for cdefine22 to cdefine37 follow the same caching rule as every other
            /// column accessor here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine22Column {
                get {
                    return this.columncdefine22;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine23Column {
                get {
                    return this.columncdefine23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine24Column {
                get {
                    return this.columncdefine24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine25Column {
                get {
                    return this.columncdefine25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine26Column {
                get {
                    return this.columncdefine26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine27Column {
                get {
                    return this.columncdefine27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine28Column {
                get {
                    return this.columncdefine28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine29Column {
                get {
                    return this.columncdefine29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine30Column {
                get {
                    return this.columncdefine30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine31Column {
                get {
                    return this.columncdefine31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine32Column {
                get {
                    return this.columncdefine32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine33Column {
                get {
                    return this.columncdefine33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine34Column {
                get {
                    return this.columncdefine34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine35Column {
                get {
                    return this.columncdefine35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine36Column {
                get {
                    return this.columncdefine36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine37Column {
                get {
                    return this.columncdefine37;
                }
            }
            
            /// <summary>
            /// cfree1Column to cfree10Column each return one of the ten cfree fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree1Column {
                get {
                    return this.columncfree1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree2Column {
                get {
                    return this.columncfree2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree3Column {
                get {
                    return this.columncfree3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree4Column {
                get {
                    return this.columncfree4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree5Column {
                get {
                    return this.columncfree5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree6Column {
                get {
                    return this.columncfree6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree7Column {
                get {
                    return this.columncfree7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree8Column {
                get {
                    return this.columncfree8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree9Column {
                get {
                    return this.columncfree9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cfree10Column {
                get {
                    return this.columncfree10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ballpurchaseColumn {
                get {
                    return this.columnballpurchase;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fprekeepprtnumColumn {
                get {
                    return this.columnfprekeepprtnum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fprekeepprtqtyColumn {
                get {
                    return this.columnfprekeepprtqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fprekeepchdqtyColumn {
                get {
                    return this.columnfprekeepchdqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fprekeepchdnumColumn {
                get {
                    return this.columnfprekeepchdnum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fimqtyColumn {
                get {
                    return this.columnfimqty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn flengthColumn {
                get {
                    return this.columnflength;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fwidthColumn {
                get {
                    return this.columnfwidth;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fheightColumn {
                get {
                    return this.columnfheight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fcostColumn {
                get {
                    return this.columnfcost;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fgrossrateColumn {
                get {
                    return this.columnfgrossrate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cvencodeColumn {
                get {
                    return this.columncvencode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn centerpriseColumn {
                get {
                    return this.columncenterprise;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fcompensatemoneyColumn {
                get {
                    return this.columnfcompensatemoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatcompensatemoneyColumn {
                get {
                    return this.columnfnatcompensatemoney;
                }
            }
            
            /// <summary>
            /// HistoryIdColumn, together with the three variation columns after it, closes the
            /// accessor list. The same four names exist in the other two history tables as separate
            /// DataColumn objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoryIdColumn {
                get {
                    return this.columnHistoryId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariationActionColumn {
                get {
                    return this.columnVariationAction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariationLogIdColumn {
                get {
                    return this.columnVariationLogId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubVariationActionColumn {
                get {
                    return this.columnSubVariationAction;
                }
            }
            
            /// <summary>
            /// Returns Rows.Count. Rows marked Deleted stay in Rows until AcceptChanges, so they
            /// are counted too.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index]. An index outside 0 to Count-1 throws IndexOutOfRangeException.
            /// Reading fields of a row in Deleted state throws DeletedRowInaccessibleException,
            /// even though the cast itself succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderdetail_historyRow this[int index] {
                get {
                    return ((ex_orderdetail_historyRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed row events. OnRowChanging, OnRowDeleting and OnRowDeleted below raise the
            /// matching event after the base handlers run.
            /// </summary>
            public event ex_orderdetail_historyRowChangeEventHandler ex_orderdetail_historyRowChanging;
            
            public event ex_orderdetail_historyRowChangeEventHandler ex_orderdetail_historyRowChanged;
            
            public event ex_orderdetail_historyRowChangeEventHandler ex_orderdetail_historyRowDeleting;
            
            public event ex_orderdetail_historyRowChangeEventHandler ex_orderdetail_historyRowDeleted;
            
            /// <summary>
            /// Adds a row that was created beforehand. Rows.Add throws ArgumentException if the row
            /// already belongs to this or another table. With constraints enforced, a duplicate key
            /// raises ConstraintException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addex_orderdetail_historyRow(ex_orderdetail_historyRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// The object array is matched position by position against the table's PrimaryKey
            /// columns, so their order must be autoid, iversion, HistoryId, VariationLogId. Find
            /// throws MissingPrimaryKeyException when no key is set and returns null when nothing
            /// matches. For example, the values (12, 3, 900L, 7) return the row holding exactly
            /// those four values, or null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderdetail_historyRow FindByautoidiversionHistoryIdVariationLogId(int autoid, int iversion, long HistoryId, int VariationLogId) {
                return ((ex_orderdetail_historyRow)(this.Rows.Find(new object[] {
                            autoid,
                            iversion,
                            HistoryId,
                            VariationLogId})));
            }
            
            /// <summary>
            /// Lets foreach walk Rows directly. Items come back typed as object, and rows made
            /// through this table are ex_orderdetail_historyRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone builds the copy through CreateInstance and gives it this table's columns
            /// but no rows. InitVars then re-reads the clone's columns by name so its fields refer
            /// to the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ex_orderdetail_historyDataTable cln = ((ex_orderdetail_historyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls this hook when it needs a new table of this class, for example in
            /// Clone. It returns a table built by the public constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ex_orderdetail_historyDataTable();
            }
            
            /// <summary>
            /// Binds each column field by name without any check. A name missing from Columns
            /// leaves that field null, and the failure only shows when an accessor's null column is
            /// used. It runs after deserialization, after cloning and from the set's
            /// InitVars(true).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnguids = base.Columns["guids"];
                this.columnid = base.Columns["id"];
                this.columnautoid = base.Columns["autoid"];
                this.columnccusinvcode = base.Columns["ccusinvcode"];
                this.columnccusinvname = base.Columns["ccusinvname"];
                this.columncinvcode = base.Columns["cinvcode"];
                this.columncsacomunitcode = base.Columns["csacomunitcode"];
                this.columnfquantity = base.Columns["fquantity"];
                this.columnfchangrate = base.Columns["fchangrate"];
                this.columnfnum = base.Columns["fnum"];
                this.columnfoverflowrange = base.Columns["foverflowrange"];
                this.columncpackinfo = base.Columns["cpackinfo"];
                this.columnfpackqty = base.Columns["fpackqty"];
                this.columncwcomunitcode = base.Columns["cwcomunitcode"];
                this.columnfnweight = base.Columns["fnweight"];
                this.columnfgweight = base.Columns["fgweight"];
                this.columnfnweights = base.Columns["fnweights"];
                this.columnfgweights = base.Columns["fgweights"];
                this.columncvcomunitcode = base.Columns["cvcomunitcode"];
                this.columnfvolume = base.Columns["fvolume"];
                this.columncvolumes = base.Columns["cvolumes"];
                this.columncpacksize = base.Columns["cpacksize"];
                this.columncmaterialsize = base.Columns["cmaterialsize"];
                this.columnfquotedprice = base.Columns["fquotedprice"];
                this.columnftaxprice = base.Columns["ftaxprice"];
                this.columnftaxmoney = base.Columns["ftaxmoney"];
                this.columnfprice = base.Columns["fprice"];
                this.columnfmoney = base.Columns["fmoney"];
                this.columnftax = base.Columns["ftax"];
                this.columnfnattaxprice = base.Columns["fnattaxprice"];
                this.columnfnattaxmoney = base.Columns["fnattaxmoney"];
                this.columnfnatprice = base.Columns["fnatprice"];
                this.columnfnatmoney = base.Columns["fnatmoney"];
                this.columnfnattax = base.Columns["fnattax"];
                this.columnftaxrate = base.Columns["ftaxrate"];
                this.columnkl = base.Columns["kl"];
                this.columnkl2 = base.Columns["kl2"];
                this.columndk = base.Columns["dk"];
                this.columndk2 = base.Columns["dk2"];
                this.columnfdiscount = base.Columns["fdiscount"];
                this.columnfnatdiscount = base.Columns["fnatdiscount"];
                this.columnicomcriterionid = base.Columns["icomcriterionid"];
                this.columnicomruleid = base.Columns["icomruleid"];
                this.columnfcomrate = base.Columns["fcomrate"];
                this.columnfcomcoefficient = base.Columns["fcomcoefficient"];
                this.columnfcommoney = base.Columns["fcommoney"];
                this.columnfnatcommoney = base.Columns["fnatcommoney"];
                this.columnffreight = base.Columns["ffreight"];
                this.columnfnatfreight = base.Columns["fnatfreight"];
                this.columnfinsurance = base.Columns["finsurance"];
                this.columnfnatinsurance = base.Columns["fnatinsurance"];
                this.columnffobmoney = base.Columns["ffobmoney"];
                this.columnfnatfobmoney = base.Columns["fnatfobmoney"];
                this.columncitem_class = base.Columns["citem_class"];
                this.columncitem_cname = base.Columns["citem_cname"];
                this.columncitemcode = base.Columns["citemcode"];
                this.columncitemname = base.Columns["citemname"];
                this.columncmemo = base.Columns["cmemo"];
                this.columndshippingdate = base.Columns["dshippingdate"];
                this.columndcompletedate = base.Columns["dcompletedate"];
                this.columnirowno = base.Columns["irowno"];
                this.columnclinecloser = base.Columns["clinecloser"];
                this.columndlineclosedate = base.Columns["dlineclosedate"];
                this.columnfpuqty = base.Columns["fpuqty"];
                this.columnfmoqty = base.Columns["fmoqty"];
                this.columnfsaleqty = base.Columns["fsaleqty"];
                this.columnfunsaleqty = base.Columns["funsaleqty"];
                this.columnfstockupqty = base.Columns["fstockupqty"];
                this.columnfoutqty = base.Columns["foutqty"];
                this.columnfunoutqty = base.Columns["funoutqty"];
                this.columnfinvoiceqty = base.Columns["finvoiceqty"];
                this.columnfuninvoiceqty = base.Columns["funinvoiceqty"];
                this.columnfgatheringqty = base.Columns["fgatheringqty"];
                this.columnfpayqty = base.Columns["fpayqty"];
                this.columncquotationcode = base.Columns["cquotationcode"];
                this.columniconfigstatusid = base.Columns["iconfigstatusid"];
                this.columnippartseqid = base.Columns["ippartseqid"];
                this.columnicusbomid = base.Columns["icusbomid"];
                this.columnfppartqty = base.Columns["fppartqty"];
                this.columnbpricecontailtax = base.Columns["bpricecontailtax"];
                this.columnbpuflag = base.Columns["bpuflag"];
                this.columnbmoflag = base.Columns["bmoflag"];
                this.columnbsaleflag = base.Columns["bsaleflag"];
                this.columnbcreditflag = base.Columns["bcreditflag"];
                this.columnbchargeflg = base.Columns["bchargeflg"];
                this.columnbexecute = base.Columns["bexecute"];
                this.columniversion = base.Columns["iversion"];
                this.columnobjectid_source = base.Columns["objectid_source"];
                this.columnguid_source = base.Columns["guid_source"];
                this.columnufts_source = base.Columns["ufts_source"];
                this.columniexecutetime = base.Columns["iexecutetime"];
                this.columnaddversion = base.Columns["addversion"];
                this.columnfsalenum = base.Columns["fsalenum"];
                this.columnfsalemoney = base.Columns["fsalemoney"];
                this.columnfnatsalemoney = base.Columns["fnatsalemoney"];
                this.columnfstockupnum = base.Columns["fstockupnum"];
                this.columnfpunum = base.Columns["fpunum"];
                this.columnfmonum = base.Columns["fmonum"];
                this.columnfunsalenum = base.Columns["funsalenum"];
                this.columnfunsalemoney = base.Columns["funsalemoney"];
                this.columnfnatunsalemoney = base.Columns["fnatunsalemoney"];
                this.columnfoutnum = base.Columns["foutnum"];
                this.columnfunoutnum = base.Columns["funoutnum"];
                this.columnfinvoicenum = base.Columns["finvoicenum"];
                this.columnfinvoicemoney = base.Columns["finvoicemoney"];
                this.columnfnatinvoicemoney = base.Columns["fnatinvoicemoney"];
                this.columnfuninvoicenum = base.Columns["funinvoicenum"];
                this.columnfuninvoicemoney = base.Columns["funinvoicemoney"];
                this.columnfnatuninvoicemoney = base.Columns["fnatuninvoicemoney"];
                this.columnfgatheringmoney = base.Columns["fgatheringmoney"];
                this.columnfnatgatheringmoney = base.Columns["fnatgatheringmoney"];
                this.columnfpaymoney = base.Columns["fpaymoney"];
                this.columnfnatpaymoney = base.Columns["fnatpaymoney"];
                this.columncdefine22 = base.Columns["cdefine22"];
                this.columncdefine23 = base.Columns["cdefine23"];
                this.columncdefine24 = base.Columns["cdefine24"];
                this.columncdefine25 = base.Columns["cdefine25"];
                this.columncdefine26 = base.Columns["cdefine26"];
                this.columncdefine27 = base.Columns["cdefine27"];
                this.columncdefine28 = base.Columns["cdefine28"];
                this.columncdefine29 = base.Columns["cdefine29"];
                this.columncdefine30 = base.Columns["cdefine30"];
                this.columncdefine31 = base.Columns["cdefine31"];
                this.columncdefine32 = base.Columns["cdefine32"];
                this.columncdefine33 = base.Columns["cdefine33"];
                this.columncdefine34 = base.Columns["cdefine34"];
                this.columncdefine35 = base.Columns["cdefine35"];
                this.columncdefine36 = base.Columns["cdefine36"];
                this.columncdefine37 = base.Columns["cdefine37"];
                this.columncfree1 = base.Columns["cfree1"];
                this.columncfree2 = base.Columns["cfree2"];
                this.columncfree3 = base.Columns["cfree3"];
                this.columncfree4 = base.Columns["cfree4"];
                this.columncfree5 = base.Columns["cfree5"];
                this.columncfree6 = base.Columns["cfree6"];
                this.columncfree7 = base.Columns["cfree7"];
                this.columncfree8 = base.Columns["cfree8"];
                this.columncfree9 = base.Columns["cfree9"];
                this.columncfree10 = base.Columns["cfree10"];
                this.columnballpurchase = base.Columns["ballpurchase"];
                this.columnfprekeepprtnum = base.Columns["fprekeepprtnum"];
                this.columnfprekeepprtqty = base.Columns["fprekeepprtqty"];
                this.columnfprekeepchdqty = base.Columns["fprekeepchdqty"];
                this.columnfprekeepchdnum = base.Columns["fprekeepchdnum"];
                this.columnfimqty = base.Columns["fimqty"];
                this.columnflength = base.Columns["flength"];
                this.columnfwidth = base.Columns["fwidth"];
                this.columnfheight = base.Columns["fheight"];
                this.columnfcost = base.Columns["fcost"];
                this.columnfgrossrate = base.Columns["fgrossrate"];
                this.columncvencode = base.Columns["cvencode"];
                this.columncenterprise = base.Columns["centerprise"];
                this.columnfcompensatemoney = base.Columns["fcompensatemoney"];
                this.columnfnatcompensatemoney = base.Columns["fnatcompensatemoney"];
                this.columnHistoryId = base.Columns["HistoryId"];
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                this.columnSubVariationAction = base.Columns["SubVariationAction"];
            }
            
            /// <summary>
            /// The base runs first, so general RowChanging handlers see the change before the typed
            /// event fires. The cast of e.Row relies on this table holding
            /// ex_orderdetail_historyRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ex_orderdetail_historyRowChanging != null)) {
                    this.ex_orderdetail_historyRowChanging(this, new ex_orderdetail_historyRowChangeEvent(((ex_orderdetail_historyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires after the row has been marked deleted. Reading its current values then throws
            /// DeletedRowInaccessibleException, while the Original version is still readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ex_orderdetail_historyRowDeleted != null)) {
                    this.ex_orderdetail_historyRowDeleted(this, new ex_orderdetail_historyRowChangeEvent(((ex_orderdetail_historyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the deletion takes effect, so handlers can still read the row's current
            /// values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ex_orderdetail_historyRowDeleting != null)) {
                    this.ex_orderdetail_historyRowDeleting(this, new ex_orderdetail_historyRowChangeEvent(((ex_orderdetail_historyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out at once, unlike row.Delete, which only marks it. A
            /// removed row leaves no Deleted state behind for a later update to act on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removeex_orderdetail_historyRow(ex_orderdetail_historyRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for this table on its own. It adds the whole set's schema to xs and
            /// returns a complex type made of an optional, repeatable xs:any for an inline schema,
            /// followed by a required diffgram element. The namespace attribute is fixed to the
            /// set's namespace, and tableTypeName is fixed to this class name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                HistoryEX ds = new HistoryEX();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue is the value XmlSchemaParticle uses for maxOccurs="unbounded".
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
                attribute2.FixedValue = "ex_orderdetail_historyDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        public partial class ex_orderdetail_historyRow {
            /// <summary>
            /// When the cell holds DBNull, the string cast fails with InvalidCastException. The
            /// getter rethrows it as StrongTypingException naming the column and table. Callers can
            /// test the cell first with IsNull(table.guidsColumn).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string guids {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.guidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'guids\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.guidsColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the same conversion rule for an int cell. IsidNull and SetidNull below
            /// provide the null test and the reset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableex_orderdetail_history.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'id\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.idColumn] = value;
                }
            }
            
            /// <summary>
            /// Wraps DataRow.IsNull on the cached column. Call it before reading id, because the
            /// getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidNull() {
                return this.IsNull(this.tableex_orderdetail_history.idColumn);
            }
            
            /// <summary>
            /// Writes Convert.DBNull, which is the same object as DBNull.Value, so IsidNull then
            /// returns true and reading id throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidNull() {
                this[this.tableex_orderdetail_history.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Unlike the other getters, this one has no try/catch, so a DBNull cell surfaces as a
            /// plain InvalidCastException rather than StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int autoid {
                get {
                    return ((int)(this[this.tableex_orderdetail_history.autoidColumn]));
                }
                set {
                    this[this.tableex_orderdetail_history.autoidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ccusinvcode {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.ccusinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ccusinvcode\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ccusinvcodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ccusinvname {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.ccusinvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ccusinvname\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.ccusinvnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cinvcode {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.cinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'cinvcode\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.cinvcodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string csacomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableex_orderdetail_history.csacomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'csacomunitcode\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.csacomunitcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// An unboxing cast succeeds only if the cell holds a boxed decimal. A DBNull cell
            /// turns into StrongTypingException naming fquantity.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fquantity\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fquantityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fchangrate {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fchangrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fchangrate\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fchangrateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fnum {
                get {
                    try {
                        return ((decimal)(this[this.tableex_orderdetail_history.fnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'fnum\' in table \'ex_orderdetail_history\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableex_orderdetail_history.fnumColumn] = value;
                }
            }
            
            /// <summary>
            /// Only the table supplies a DataRowBuilder, so rows come from their table. The base
            /// constructor attaches the row to that table, and the cast caches it as the detail
            /// table class so each property reaches its column without a lookup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ex_orderdetail_historyRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableex_orderdetail_history = ((ex_orderdetail_historyDataTable)(this.Table));
            }
        }
        
        /// <summary>
        /// Signature for the detail table's typed row events. The sender is the raising table, and
        /// e carries the row and its DataRowAction.
        /// </summary>
        public delegate void ex_orderdetail_historyRowChangeEventHandler(object sender, ex_orderdetail_historyRowChangeEvent e);
        
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ex_orderassistant_historyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// This class is the assistant history table, a DataTable that also implements
            /// IEnumerable. XmlSerializer gets its schema from GetTypedTableSchema, which the class
            /// attribute names. Its thirteen column fields are created in InitClass and re-bound by
            /// InitVars, starting with the int column id.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columniversion;
            
            private global::System.Data.DataColumn columncshippingitem;
            
            private global::System.Data.DataColumn columncpaymentitem;
            
            private global::System.Data.DataColumn columncinsureitem;
            
            private global::System.Data.DataColumn columnccheckitem;
            
            private global::System.Data.DataColumn columnccompensationitem;
            
            private global::System.Data.DataColumn columncforcemajeureitem;
            
            private global::System.Data.DataColumn columncartbitationitem;
            
            /// <summary>
            /// HistoryId is a long column, while id and VariationLogId are int.
            /// </summary>
            private global::System.Data.DataColumn columnHistoryId;
            
            /// <summary>
            /// VariationAction is a byte column, so values must fit 0 to 255. For example,
            /// assigning 300 fails the column's type conversion.
            /// </summary>
            private global::System.Data.DataColumn columnVariationAction;
            
            private global::System.Data.DataColumn columnVariationLogId;
            
            /// <summary>
            /// SubVariationAction is also a byte column with the same 0 to 255 range.
            /// </summary>
            private global::System.Data.DataColumn columnSubVariationAction;
            
            /// <summary>
            /// The name is set first. InitClass then creates the thirteen columns while the table
            /// is initializing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderassistant_historyDataTable() {
                this.TableName = "ex_orderassistant_history";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only the name and table-level settings, following the same inheritance rule
            /// as the other two tables. The columns come from the later Merge, and the source must
            /// belong to a DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ex_orderassistant_historyDataTable(global::System.Data.DataTable table) {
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
            /// The base restores columns and rows, and InitVars then binds all thirteen column
            /// fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ex_orderassistant_historyDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Returns the field InitClass or InitVars last set, without searching Columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iversionColumn {
                get {
                    return this.columniversion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cshippingitemColumn {
                get {
                    return this.columncshippingitem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cpaymentitemColumn {
                get {
                    return this.columncpaymentitem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cinsureitemColumn {
                get {
                    return this.columncinsureitem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccheckitemColumn {
                get {
                    return this.columnccheckitem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ccompensationitemColumn {
                get {
                    return this.columnccompensationitem;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cforcemajeureitemColumn {
                get {
                    return this.columncforcemajeureitem;
                }
            }
            
            /// <summary>
            /// The accessor keeps the column's spelling, cartbitationitem, which must match the
            /// name used in InitClass and InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cartbitationitemColumn {
                get {
                    return this.columncartbitationitem;
                }
            }
            
            /// <summary>
            /// HistoryIdColumn returns the long column. Any value placed through it is converted to
            /// long by the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoryIdColumn {
                get {
                    return this.columnHistoryId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariationActionColumn {
                get {
                    return this.columnVariationAction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariationLogIdColumn {
                get {
                    return this.columnVariationLogId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubVariationActionColumn {
                get {
                    return this.columnSubVariationAction;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted that have not yet been
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index]. An index outside 0 to Count-1 throws IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderassistant_historyRow this[int index] {
                get {
                    return ((ex_orderassistant_historyRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed row events raised by the four On... overrides below, each after the base
            /// event.
            /// </summary>
            public event ex_orderassistant_historyRowChangeEventHandler ex_orderassistant_historyRowChanging;
            
            public event ex_orderassistant_historyRowChangeEventHandler ex_orderassistant_historyRowChanged;
            
            public event ex_orderassistant_historyRowChangeEventHandler ex_orderassistant_historyRowDeleting;
            
            public event ex_orderassistant_historyRowChangeEventHandler ex_orderassistant_historyRowDeleted;
            
            /// <summary>
            /// Adds a row that was created beforehand. No key is declared, so duplicate rows are
            /// accepted, but a row already belonging to a table makes Rows.Add throw
            /// ArgumentException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addex_orderassistant_historyRow(ex_orderassistant_historyRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Lets foreach walk the table's rows as objects. Rows made through this table are
            /// ex_orderassistant_historyRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone makes a column-only copy through CreateInstance. InitVars binds the
            /// copy's fields to its own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ex_orderassistant_historyDataTable cln = ((ex_orderassistant_historyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Used by DataTable when it needs a new table of this class. It returns a table whose
            /// InitClass has already created all thirteen columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ex_orderassistant_historyDataTable();
            }
            
            /// <summary>
            /// Binds the fields by exact name. A missing name leaves its field null without any
            /// error at this point.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnid = base.Columns["id"];
                this.columniversion = base.Columns["iversion"];
                this.columncshippingitem = base.Columns["cshippingitem"];
                this.columncpaymentitem = base.Columns["cpaymentitem"];
                this.columncinsureitem = base.Columns["cinsureitem"];
                this.columnccheckitem = base.Columns["ccheckitem"];
                this.columnccompensationitem = base.Columns["ccompensationitem"];
                this.columncforcemajeureitem = base.Columns["cforcemajeureitem"];
                this.columncartbitationitem = base.Columns["cartbitationitem"];
                this.columnHistoryId = base.Columns["HistoryId"];
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                this.columnSubVariationAction = base.Columns["SubVariationAction"];
            }
            
            /// <summary>
            /// Creates the thirteen columns in a fixed order, each mapped as an XML element. No
            /// primary key, unique constraint or default value is set, so rows may repeat, every
            /// column accepts DBNull, and Rows.Find on this table throws
            /// MissingPrimaryKeyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The null expression makes each column a stored value rather than a computed one.
                // MappingType.Element makes XML output write it as a child element.
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columniversion = new global::System.Data.DataColumn("iversion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniversion);
                this.columncshippingitem = new global::System.Data.DataColumn("cshippingitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncshippingitem);
                this.columncpaymentitem = new global::System.Data.DataColumn("cpaymentitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpaymentitem);
                this.columncinsureitem = new global::System.Data.DataColumn("cinsureitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinsureitem);
                this.columnccheckitem = new global::System.Data.DataColumn("ccheckitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccheckitem);
                this.columnccompensationitem = new global::System.Data.DataColumn("ccompensationitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccompensationitem);
                this.columncforcemajeureitem = new global::System.Data.DataColumn("cforcemajeureitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncforcemajeureitem);
                this.columncartbitationitem = new global::System.Data.DataColumn("cartbitationitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncartbitationitem);
                // HistoryId is created as long. The detail table's Find also takes it as long, so
                // the two tables store it with the same type.
                this.columnHistoryId = new global::System.Data.DataColumn("HistoryId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryId);
                // The two variation action columns are created as byte, so any value assigned must
                // convert to 0 to 255.
                this.columnVariationAction = new global::System.Data.DataColumn("VariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationAction);
                this.columnVariationLogId = new global::System.Data.DataColumn("VariationLogId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationLogId);
                this.columnSubVariationAction = new global::System.Data.DataColumn("SubVariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubVariationAction);
            }
            
            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder, so the cast holds. The row stays
            /// detached, with every cell DBNull, until it is added through
            /// Addex_orderassistant_historyRow or Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderassistant_historyRow Newex_orderassistant_historyRow() {
                return ((ex_orderassistant_historyRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this whenever it creates a row for this table, so every row here is
            /// an ex_orderassistant_historyRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ex_orderassistant_historyRow(builder);
            }
            
            /// <summary>
            /// Tells DataTable which row class this table holds, so arrays of rows it builds, such
            /// as from Select, have this element type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ex_orderassistant_historyRow);
            }
            
            /// <summary>
            /// Fires after a row change has been applied. The base event runs first, then the typed
            /// event, with e.Action telling whether the row was added, changed, committed or rolled
            /// back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ex_orderassistant_historyRowChanged != null)) {
                    this.ex_orderassistant_historyRowChanged(this, new ex_orderassistant_historyRowChangeEvent(((ex_orderassistant_historyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the change is applied, base event first, then the typed event.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ex_orderassistant_historyRowChanging != null)) {
                    this.ex_orderassistant_historyRowChanging(this, new ex_orderassistant_historyRowChangeEvent(((ex_orderassistant_historyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires once the row is marked deleted. Reading its current values then throws
            /// DeletedRowInaccessibleException, while the Original version remains readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ex_orderassistant_historyRowDeleted != null)) {
                    this.ex_orderassistant_historyRowDeleted(this, new ex_orderassistant_historyRowChangeEvent(((ex_orderassistant_historyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the deletion takes effect, while the row's current values can still be
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ex_orderassistant_historyRowDeleting != null)) {
                    this.ex_orderassistant_historyRowDeleting(this, new ex_orderassistant_historyRowChangeEvent(((ex_orderassistant_historyRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from Rows at once instead of marking it Deleted, so it no longer
            /// appears in GetChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removeex_orderassistant_historyRow(ex_orderassistant_historyRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the same schema shape as the detail table's provider, but fixes tableTypeName
            /// to this class. Each call creates a fresh HistoryEX to get the set's schema.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                HistoryEX ds = new HistoryEX();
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
                attribute2.FixedValue = "ex_orderassistant_historyDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature for the assistant table's typed row events. The sender is the raising table,
        /// and e is the event class below.
        /// </summary>
        public delegate void ex_orderassistant_historyRowChangeEventHandler(object sender, ex_orderassistant_historyRowChangeEvent e);
        
        /// <summary>
        /// Event data for the assistant table's row events. The typed row and the DataRowAction are
        /// set once in the constructor and exposed read-only.
        /// </summary>
        public class ex_orderassistant_historyRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row the event concerns. The row is referenced, not copied, so later edits to it
            /// are visible through this field.
            /// </summary>
            private ex_orderassistant_historyRow eventRow;
            
            /// <summary>
            /// The DataRowAction reported by the base DataRowChangeEventArgs, such as Add, Change
            /// or Delete.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values as given, without checks, so a null row is kept as null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderassistant_historyRowChangeEvent(ex_orderassistant_historyRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the stored row. In a Deleted event, reading its current values throws
            /// DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderassistant_historyRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action captured when the event was raised.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
