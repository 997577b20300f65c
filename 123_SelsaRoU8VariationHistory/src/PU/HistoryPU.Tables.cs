// The parts of the typed DataSet HistoryPU that its shipped pieces lack (the DataSet body and the
// members the order-detail history table lacks), written in the plain form of the generated code from
// the columns its rows use.
namespace SelsaRo.U8.Variation.History.PU {
    
    
    public partial class HistoryPU : global::System.Data.DataSet {
        
        /// <summary>
        /// Holds two tables, PO_PomainHistory and PO_PodetailsHistory, caches a reference to each
        /// in a field, and keeps those fields in step with the Tables collection. The public
        /// constructor builds the schema through InitClass. The serialization constructor and
        /// ReadXmlSerializable instead rebuild the schema from a binary payload or an XML schema,
        /// then call InitVars to bind the cached fields again by table name. SchemaChanged runs
        /// InitVars whenever a table or relation is removed, so a typed property returns null
        /// rather than a table that has left the set. The nested PO_PodetailsHistoryDataTable holds
        /// one DataColumn field per column, exposes each through a read-only property, and reports
        /// its row count. The tablePO_PomainHistory field is what the PO_PomainHistory property
        /// returns; it is null until InitClass or InitVars assigns it.
        /// </summary>
        private PO_PomainHistoryDataTable tablePO_PomainHistory;
        
        /// <summary>
        /// Cached reference returned by the PO_PodetailsHistory property. After deserialization it
        /// stays null if the incoming schema held no table of that name, because InitVars looks the
        /// table up by name only.
        /// </summary>
        private PO_PodetailsHistoryDataTable tablePO_PodetailsHistory;
        
        /// <summary>
        /// Backing store for the SchemaSerializationMode override. It starts at IncludeSchema, and
        /// InitClass assigns the same value again. Clone copies it explicitly so a clone keeps the
        /// caller's choice.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Wraps InitClass in BeginInit and EndInit so the whole schema is set up as one
        /// initialization, then attaches SchemaChanged to both Tables and Relations. The handler is
        /// attached after InitClass has added both tables, so those adds never reach it. It only
        /// acts on removals, so later adds would be ignored in any case, but any later removal
        /// rebinds the cached fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public HistoryPU() {
            this.BeginInit();
            this.InitClass();
            // One delegate instance serves both collections, so a removal from either one runs the
            // same InitVars rebinding.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Restores the set from SerializationInfo. The false passed to the base constructor stops
        /// the base DataSet from building the schema itself, so this body chooses between a binary
        /// path and an XML schema path. InitClass is never called here, so the set contains only
        /// the tables the payload describes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected HistoryPU(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payload: the base constructor has already recreated tables and rows.
            // InitVars(false) only rebinds the two table fields by name and skips each table's own
            // InitVars. The handler is then attached and the method returns early, skipping the
            // schema read and GetSerializationData.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The XmlSchema entry holds the schema as text. It is read before the mode check
            // because both remaining branches parse it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema path: the schema is parsed into a temporary plain DataSet first. Each
            // known table can then be replaced by a typed instance before Merge brings in its
            // columns and constraints. A table under any other name in the schema gets no typed
            // wrapper, but Merge with MissingSchemaAction.Add still adds it as a plain DataTable.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // Tables are matched by exact name. If the schema has no PO_PomainHistory table,
                // nothing is added for it and the later InitVars leaves tablePO_PomainHistory
                // null, so the PO_PomainHistory property returns null.
                if ((ds.Tables["PO_PomainHistory"] != null)) {
                    base.Tables.Add(new PO_PomainHistoryDataTable(ds.Tables["PO_PomainHistory"]));
                }
                if ((ds.Tables["PO_PodetailsHistory"] != null)) {
                    base.Tables.Add(new PO_PodetailsHistoryDataTable(ds.Tables["PO_PodetailsHistory"]));
                }
                // The set-level settings are copied from the parsed schema before Merge. The
                // wrapping constructor copied a table's CaseSensitive, Locale and Namespace only
                // where they differed from its source DataSet, so the tables that matched inherit
                // these values from this set, which must therefore carry the source's values.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add pulls columns,
                // constraints and relations from the temporary set into the typed tables with
                // matching names. InitVars then rebinds the table fields and, through each table's
                // InitVars, the column fields to the merged columns.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Any other mode reads the schema straight into this set, without the typed
                // wrapping step above.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is read only after the schema is in place, so the incoming values have
            // columns to land in.
            this.GetSerializationData(info, context);
            // The handler is attached last on this path, so none of the table additions above go
            // through SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field without a name lookup, so the result is null when the table is
        /// absent after deserialization or has been removed. Browsable(false) hides it from
        /// property grids, and Content visibility tells the designer to persist the table's
        /// contents rather than the reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PO_PomainHistoryDataTable PO_PomainHistory {
            get {
                return this.tablePO_PomainHistory;
            }
        }
        
        /// <summary>
        /// Same contract as PO_PomainHistory: the cached PO_PodetailsHistoryDataTable reference, or
        /// null when that table is not in the set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PO_PodetailsHistoryDataTable PO_PodetailsHistory {
            get {
                return this.tablePO_PodetailsHistory;
            }
        }
        
        /// <summary>
        /// Stores whatever mode the caller sets. When incoming data is read, the serialization
        /// constructor and ReadXmlSerializable call DetermineSchemaSerializationMode on that data
        /// to choose a branch.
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
        /// Hides the base Tables only to mark it Hidden for the designer, so the collection is not
        /// written out as a property. The getter returns the same collection object as base.Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Hides the base Relations for the same designer reason, returning the base collection
        /// unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// DataSet hook that builds the schema the same way as the public constructor, through
        /// InitClass between BeginInit and EndInit. Unlike that constructor, it attaches no
        /// SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone copies the schema without rows, and the copy has the runtime type HistoryPU,
        /// which makes the cast valid. InitVars then points the clone's cached fields, and its
        /// tables' column fields, at the clone's own tables by name instead of leaving them unset.
        /// SchemaSerializationMode is copied explicitly afterwards.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            HistoryPU cln = ((HistoryPU)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps the designer from writing the Tables collection into code, because
        /// the tables are created by InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false keeps the designer from writing the Relations collection, for the same
        /// reason as ShouldSerializeTables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Read side of XML serialization. When the incoming data includes its schema, Reset first
        /// clears this set's tables, relations and data, then the same wrap-and-merge sequence used
        /// by the serialization constructor rebuilds the typed tables. Otherwise the XML is read
        /// into the existing schema built by InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // ReadXml on the temporary set reads both schema and rows from the reader, so the
                // later Merge carries the rows into the typed tables as well as the columns.
                ds.ReadXml(reader);
                if ((ds.Tables["PO_PomainHistory"] != null)) {
                    base.Tables.Add(new PO_PomainHistoryDataTable(ds.Tables["PO_PomainHistory"]));
                }
                if ((ds.Tables["PO_PodetailsHistory"] != null)) {
                    base.Tables.Add(new PO_PodetailsHistoryDataTable(ds.Tables["PO_PodetailsHistory"]));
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
                // The typed tables already in this set receive the data by name. InitVars
                // afterwards rebinds the cached fields in case the read changed the Tables
                // collection.
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Writes this set's schema into a memory stream and parses it back as an XmlSchema object.
        /// Position must be reset to 0 before reading; otherwise the reader would start at the end
        /// of the stream and find no document. Each call produces a new XmlSchema instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Full rebinding: the table fields plus each table's own column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks up each table by name in base.Tables and casts it to the typed class. A missing
        /// table yields null. A table with the right name but a plain DataTable type makes the cast
        /// throw InvalidCastException. When initTable is true, each non-null table also runs its
        /// own InitVars so its column fields follow. The binary deserialization path passes false
        /// to skip that step.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tablePO_PomainHistory = ((PO_PomainHistoryDataTable)(base.Tables["PO_PomainHistory"]));
            if ((initTable == true)) {
                if ((this.tablePO_PomainHistory != null)) {
                    this.tablePO_PomainHistory.InitVars();
                }
            }
            this.tablePO_PodetailsHistory = ((PO_PodetailsHistoryDataTable)(base.Tables["PO_PodetailsHistory"]));
            if ((initTable == true)) {
                if ((this.tablePO_PodetailsHistory != null)) {
                    this.tablePO_PodetailsHistory.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the set's identity and constraint behaviour, then creates and adds the two tables
        /// in a fixed order, so PO_PomainHistory is Tables[0] and PO_PodetailsHistory is Tables[1]
        /// on a freshly constructed set. EnforceConstraints starts true, so constraints in the
        /// schema are checked as rows change. The Namespace assigned here is the one
        /// GetTypedDataSetSchema puts on its xs:any element.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "HistoryPU";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/HistoryPU.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablePO_PomainHistory = new PO_PomainHistoryDataTable();
            base.Tables.Add(this.tablePO_PomainHistory);
            this.tablePO_PodetailsHistory = new PO_PodetailsHistoryDataTable();
            base.Tables.Add(this.tablePO_PodetailsHistory);
        }
        
        /// <summary>
        /// Returning false stops the designer from persisting the PO_PomainHistory property on its
        /// own; the table comes from InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePO_PomainHistory() {
            return false;
        }
        
        /// <summary>
        /// Returning false stops the designer from persisting the PO_PodetailsHistory property on
        /// its own, for the same reason.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePO_PodetailsHistory() {
            return false;
        }
        
        /// <summary>
        /// Only removals trigger a rebind; Add and Refresh actions are ignored. Example:
        /// Tables.Remove("PO_PodetailsHistory") fires Remove, InitVars finds no table by that name
        /// and sets tablePO_PodetailsHistory to null, while tablePO_PomainHistory is looked up
        /// again and stays bound. A relation removal runs the same InitVars because the handler is
        /// shared.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Builds a new HistoryPU solely to obtain its schema and adds that schema to the caller's
        /// XmlSchemaSet. It returns a complex type whose only particle is a sequence holding one
        /// xs:any limited to the set's namespace, so the type points at the added schema instead of
        /// repeating it. Each call adds another schema to the set passed in.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            HistoryPU ds = new HistoryPU();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        public partial class PO_PodetailsHistoryDataTable {
            /// <summary>
            /// Each column field backs the property of the same name below, which returns it with
            /// no lookup by name. The constructors here fill the fields through InitClass or
            /// InitVars, and a property read before that returns null.
            /// </summary>
            private global::System.Data.DataColumn columnID;
            
            private global::System.Data.DataColumn columncPOID;
            
            private global::System.Data.DataColumn columncInvCode;
            
            private global::System.Data.DataColumn columniQuantity;
            
            private global::System.Data.DataColumn columniNum;
            
            private global::System.Data.DataColumn columniQuotedPrice;
            
            private global::System.Data.DataColumn columniUnitPrice;
            
            private global::System.Data.DataColumn columniMoney;
            
            private global::System.Data.DataColumn columniTax;
            
            private global::System.Data.DataColumn columniSum;
            
            private global::System.Data.DataColumn columniDisCount;
            
            private global::System.Data.DataColumn columniNatUnitPrice;
            
            private global::System.Data.DataColumn columniNatMoney;
            
            private global::System.Data.DataColumn columniNatTax;
            
            private global::System.Data.DataColumn columniNatSum;
            
            private global::System.Data.DataColumn columniNatDisCount;
            
            private global::System.Data.DataColumn columndArriveDate;
            
            private global::System.Data.DataColumn columniReceivedQTY;
            
            private global::System.Data.DataColumn columniReceivedNum;
            
            private global::System.Data.DataColumn columniReceivedMoney;
            
            private global::System.Data.DataColumn columniInvQTY;
            
            private global::System.Data.DataColumn columniInvNum;
            
            private global::System.Data.DataColumn columniInvMoney;
            
            private global::System.Data.DataColumn columncFree1;
            
            private global::System.Data.DataColumn columncFree2;
            
            private global::System.Data.DataColumn columniNatInvMoney;
            
            private global::System.Data.DataColumn columniOriTotal;
            
            private global::System.Data.DataColumn columniTotal;
            
            private global::System.Data.DataColumn columniPerTaxRate;
            
            private global::System.Data.DataColumn columncDefine22;
            
            private global::System.Data.DataColumn columncDefine23;
            
            private global::System.Data.DataColumn columncDefine24;
            
            private global::System.Data.DataColumn columncDefine25;
            
            private global::System.Data.DataColumn columncDefine26;
            
            private global::System.Data.DataColumn columncDefine27;
            
            private global::System.Data.DataColumn columniflag;
            
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columncItemCode;
            
            private global::System.Data.DataColumn columncItem_class;
            
            private global::System.Data.DataColumn columnPPCIds;
            
            private global::System.Data.DataColumn columncItemName;
            
            private global::System.Data.DataColumn columncFree3;
            
            private global::System.Data.DataColumn columncFree4;
            
            private global::System.Data.DataColumn columncFree5;
            
            private global::System.Data.DataColumn columncFree6;
            
            private global::System.Data.DataColumn columncFree7;
            
            private global::System.Data.DataColumn columncFree8;
            
            private global::System.Data.DataColumn columncFree9;
            
            private global::System.Data.DataColumn columncFree10;
            
            private global::System.Data.DataColumn columnbGsp;
            
            private global::System.Data.DataColumn columnPOID;
            
            private global::System.Data.DataColumn columncUnitID;
            
            private global::System.Data.DataColumn columniTaxPrice;
            
            private global::System.Data.DataColumn columniArrQTY;
            
            private global::System.Data.DataColumn columniArrNum;
            
            private global::System.Data.DataColumn columniArrMoney;
            
            private global::System.Data.DataColumn columniNatArrMoney;
            
            private global::System.Data.DataColumn columniAppIds;
            
            private global::System.Data.DataColumn columncDefine28;
            
            private global::System.Data.DataColumn columncDefine29;
            
            private global::System.Data.DataColumn columncDefine30;
            
            private global::System.Data.DataColumn columncDefine31;
            
            private global::System.Data.DataColumn columncDefine32;
            
            private global::System.Data.DataColumn columncDefine33;
            
            private global::System.Data.DataColumn columncDefine34;
            
            private global::System.Data.DataColumn columncDefine35;
            
            private global::System.Data.DataColumn columncDefine36;
            
            private global::System.Data.DataColumn columncDefine37;
            
            private global::System.Data.DataColumn columniSOsID;
            
            private global::System.Data.DataColumn columnbTaxCost;
            
            private global::System.Data.DataColumn columncSource;
            
            private global::System.Data.DataColumn columncbCloser;
            
            private global::System.Data.DataColumn columniPPartId;
            
            private global::System.Data.DataColumn columniPQuantity;
            
            private global::System.Data.DataColumn columniPTOSeq;
            
            private global::System.Data.DataColumn columnOrderType;
            
            private global::System.Data.DataColumn columnOrderDId;
            
            private global::System.Data.DataColumn columnContractRowGUID;
            
            private global::System.Data.DataColumn columncupOrderCode;
            
            private global::System.Data.DataColumn columniInvMPCost;
            
            private global::System.Data.DataColumn columnHistoryId;
            
            private global::System.Data.DataColumn columnVariationAction;
            
            private global::System.Data.DataColumn columnVariationLogId;
            
            private global::System.Data.DataColumn columnSubVariationAction;
            
            private global::System.Data.DataColumn columnContractCode;
            
            private global::System.Data.DataColumn columnContractRowNo;
            
            /// <summary>
            /// TableName is set before BeginInit and InitClass, so the table already has its name
            /// while its columns are being built. The table belongs to no DataSet until a set adds
            /// it, as HistoryPU.InitClass does.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PO_PodetailsHistoryDataTable() {
                this.TableName = "PO_PodetailsHistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps a table parsed from a schema so the serialization constructor and
            /// ReadXmlSerializable can place a typed table under the same name. It copies only
            /// name, prefix, capacity and settings; Merge supplies columns and rows afterwards.
            /// table.DataSet must not be null, which both callers satisfy by passing tables taken
            /// from a DataSet's Tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PO_PodetailsHistoryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source table
                // differs from its own DataSet. For example, if the source table's locale equals
                // its set's locale, nothing is assigned and the typed table takes the locale of
                // HistoryPU, which was copied from that same source set.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names, so two CultureInfo objects with
                // the same name count as equal and no copy happens.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are always copied, whether or not they match the
                // source's DataSet.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base constructor restores the columns and rows from the serialized data.
            /// InitVars then binds the column fields to those restored columns, so the column
            /// properties do not return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PO_PodetailsHistoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Returns the stored DataColumn, which can be passed straight to the DataRow indexer,
            /// as in row[table.IDColumn], to avoid a lookup by column name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cPOIDColumn {
                get {
                    return this.columncPOID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cInvCodeColumn {
                get {
                    return this.columncInvCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iQuantityColumn {
                get {
                    return this.columniQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iNumColumn {
                get {
                    return this.columniNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iQuotedPriceColumn {
                get {
                    return this.columniQuotedPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iUnitPriceColumn {
                get {
                    return this.columniUnitPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iMoneyColumn {
                get {
                    return this.columniMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iTaxColumn {
                get {
                    return this.columniTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iSumColumn {
                get {
                    return this.columniSum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iDisCountColumn {
                get {
                    return this.columniDisCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iNatUnitPriceColumn {
                get {
                    return this.columniNatUnitPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iNatMoneyColumn {
                get {
                    return this.columniNatMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iNatTaxColumn {
                get {
                    return this.columniNatTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iNatSumColumn {
                get {
                    return this.columniNatSum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iNatDisCountColumn {
                get {
                    return this.columniNatDisCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dArriveDateColumn {
                get {
                    return this.columndArriveDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iReceivedQTYColumn {
                get {
                    return this.columniReceivedQTY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iReceivedNumColumn {
                get {
                    return this.columniReceivedNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iReceivedMoneyColumn {
                get {
                    return this.columniReceivedMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iInvQTYColumn {
                get {
                    return this.columniInvQTY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iInvNumColumn {
                get {
                    return this.columniInvNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iInvMoneyColumn {
                get {
                    return this.columniInvMoney;
                }
            }
            
            /// <summary>
            /// cFree1 and cFree2 sit here in declaration order, and cFree3 through cFree10 follow
            /// further down. Each has its own field and property, returned the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree1Column {
                get {
                    return this.columncFree1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree2Column {
                get {
                    return this.columncFree2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iNatInvMoneyColumn {
                get {
                    return this.columniNatInvMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iOriTotalColumn {
                get {
                    return this.columniOriTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iTotalColumn {
                get {
                    return this.columniTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPerTaxRateColumn {
                get {
                    return this.columniPerTaxRate;
                }
            }
            
            /// <summary>
            /// cDefine22 through cDefine27 are listed here, and cDefine28 through cDefine37 come
            /// later in the same declaration order as their fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine22Column {
                get {
                    return this.columncDefine22;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine23Column {
                get {
                    return this.columncDefine23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine24Column {
                get {
                    return this.columncDefine24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine25Column {
                get {
                    return this.columncDefine25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine26Column {
                get {
                    return this.columncDefine26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine27Column {
                get {
                    return this.columncDefine27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iflagColumn {
                get {
                    return this.columniflag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn uftsColumn {
                get {
                    return this.columnufts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cItemCodeColumn {
                get {
                    return this.columncItemCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cItem_classColumn {
                get {
                    return this.columncItem_class;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PPCIdsColumn {
                get {
                    return this.columnPPCIds;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cItemNameColumn {
                get {
                    return this.columncItemName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree3Column {
                get {
                    return this.columncFree3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree4Column {
                get {
                    return this.columncFree4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree5Column {
                get {
                    return this.columncFree5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree6Column {
                get {
                    return this.columncFree6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree7Column {
                get {
                    return this.columncFree7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree8Column {
                get {
                    return this.columncFree8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree9Column {
                get {
                    return this.columncFree9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cFree10Column {
                get {
                    return this.columncFree10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bGspColumn {
                get {
                    return this.columnbGsp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn POIDColumn {
                get {
                    return this.columnPOID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cUnitIDColumn {
                get {
                    return this.columncUnitID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iTaxPriceColumn {
                get {
                    return this.columniTaxPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iArrQTYColumn {
                get {
                    return this.columniArrQTY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iArrNumColumn {
                get {
                    return this.columniArrNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iArrMoneyColumn {
                get {
                    return this.columniArrMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iNatArrMoneyColumn {
                get {
                    return this.columniNatArrMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iAppIdsColumn {
                get {
                    return this.columniAppIds;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine28Column {
                get {
                    return this.columncDefine28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine29Column {
                get {
                    return this.columncDefine29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine30Column {
                get {
                    return this.columncDefine30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine31Column {
                get {
                    return this.columncDefine31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine32Column {
                get {
                    return this.columncDefine32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine33Column {
                get {
                    return this.columncDefine33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine34Column {
                get {
                    return this.columncDefine34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine35Column {
                get {
                    return this.columncDefine35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine36Column {
                get {
                    return this.columncDefine36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cDefine37Column {
                get {
                    return this.columncDefine37;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iSOsIDColumn {
                get {
                    return this.columniSOsID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bTaxCostColumn {
                get {
                    return this.columnbTaxCost;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cSourceColumn {
                get {
                    return this.columncSource;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cbCloserColumn {
                get {
                    return this.columncbCloser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPPartIdColumn {
                get {
                    return this.columniPPartId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPQuantityColumn {
                get {
                    return this.columniPQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPTOSeqColumn {
                get {
                    return this.columniPTOSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderTypeColumn {
                get {
                    return this.columnOrderType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderDIdColumn {
                get {
                    return this.columnOrderDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContractRowGUIDColumn {
                get {
                    return this.columnContractRowGUID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cupOrderCodeColumn {
                get {
                    return this.columncupOrderCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iInvMPCostColumn {
                get {
                    return this.columniInvMPCost;
                }
            }
            
            /// <summary>
            /// The properties from HistoryIdColumn to ContractRowNoColumn follow the field order.
            /// Like the others, each returns null while its field is still unassigned.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContractCodeColumn {
                get {
                    return this.columnContractCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContractRowNoColumn {
                get {
                    return this.columnContractRowNo;
                }
            }
            
            /// <summary>
            /// Returns the current Rows.Count each time it is read. Rows marked Deleted stay in the
            /// Rows collection until AcceptChanges, so they are counted too. Browsable(false) hides
            /// the count from property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
        }
    }
}
