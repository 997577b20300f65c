/*
 * Holds two in-memory tables, OM_MOMainHistory and OM_MODetailsHistory, in one DataSet, and keeps
 * a typed reference to each table in sync with the base Tables collection. The public constructor
 * builds the schema through InitClass. Runtime deserialization and IXmlSerializable reading
 * instead rebuild it from a stored XML schema, wrap each known table in its typed class, and merge
 * the schema and data in. Whichever path builds the tables, InitVars must run afterward so the
 * cached table fields, and each table's own column fields, refer to what is actually in Tables.
 * SchemaChanged repeats that re-binding whenever a table or relation is removed. The details table
 * is a DataTable with one read-only DataColumn accessor per field, a typed row indexer, and row
 * change events kept in its own delegate fields.
 */
namespace SelsaRo.U8.Variation.History.OM {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryOM : global::System.Data.DataSet {
        /// <summary>
        /// Cached typed reference to the table named "OM_MOMainHistory". InitClass or InitVars sets
        /// it. It is null when base.Tables has no table of that name, for example after the table
        /// is removed or after loading a schema that lacks it.
        /// </summary>
        private OM_MOMainHistoryDataTable tableOM_MOMainHistory;
        
        /// <summary>
        /// Cached typed reference to the table named "OM_MODetailsHistory". It follows the same
        /// rules as the main-history field: InitVars rereads it by name, so it becomes null when
        /// that table is absent.
        /// </summary>
        private OM_MODetailsHistoryDataTable tableOM_MODetailsHistory;

        /// <summary>
        /// Backing field for SchemaSerializationMode. Its starting value, IncludeSchema, decides
        /// which branch the deserialization constructor and ReadXmlSerializable take when they
        /// check the mode.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        
        /// <summary>
        /// Builds an empty instance with both typed tables. SchemaChanged is subscribed only after
        /// InitClass has added the tables. It reacts to removals only, so adding tables during
        /// setup never triggers InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public HistoryOM() {
            // BeginInit and EndInit bracket the schema setup so the DataSet treats InitClass as
            // one initialization step.
            this.BeginInit();
            this.InitClass();
            // A single handler instance serves both the Tables and Relations collections, so
            // removing either a table or a relation re-binds the cached fields.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Rebuilds an instance from runtime serialization data. Passing false to the base
        /// constructor tells it not to build the schema; this constructor builds it itself in one
        /// of two ways, chosen below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected HistoryOM(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payload path. InitVars(false) only rereads the two cached table fields from
            // Tables by name and does not call each table's InitVars. The handler is then attached
            // and the constructor returns early, skipping the XML schema and data steps below.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The XML path needs the schema text stored under the "XmlSchema" key before it can
            // create any table.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema path: the schema goes into a throwaway plain DataSet first. That way
            // each table found there can be replaced by a typed table before any columns exist in
            // this instance.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // A table is added only if the stored schema names it. If it is missing, the
                // matching cached field stays null after InitVars, and so does the typed property.
                if ((ds.Tables["OM_MOMainHistory"] != null)) {
                    // The copy constructor takes the table name and settings but no columns or
                    // rows. The columns arrive later through the Merge call.
                    this.Tables.Add(new OM_MOMainHistoryDataTable(ds.Tables["OM_MOMainHistory"]));
                }
                if ((ds.Tables["OM_MODetailsHistory"] != null)) {
                    this.Tables.Add(new OM_MODetailsHistoryDataTable(ds.Tables["OM_MODetailsHistory"]));
                }
                // Dataset-level settings are copied from the temporary DataSet before Merge, so
                // the merge runs with the same case sensitivity, locale and constraint setting as
                // the stored schema.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false and MissingSchemaAction.Add adds every column,
                // constraint and relation from the temporary DataSet into the typed tables already
                // added. Those tables match by name, so no duplicate tables are created.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Runs after Merge so each typed table's InitVars can bind its column fields to
                // columns that now exist.
                this.InitVars();
            }
            else {
                // Any other mode reads the stored schema straight into this instance, without the
                // wrap-and-merge step.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data can only be loaded once the tables and columns exist, so this call has to
            // come after both schema branches.
            this.GetSerializationData(info, context);
            // The handler is attached last, so the table additions above do not pass through
            // SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached typed table. It is hidden from the property browser, and its content,
        /// not the reference, is what designer serialization would look at. It can return null when
        /// the table is absent.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OM_MOMainHistoryDataTable OM_MOMainHistory {
            get {
                return this.tableOM_MOMainHistory;
            }
        }
        
        /// <summary>
        /// Returns the cached details table as it stands. It is null whenever base.Tables has no
        /// table named "OM_MODetailsHistory".
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public OM_MODetailsHistoryDataTable OM_MODetailsHistory {
            get {
                return this.tableOM_MODetailsHistory;
            }
        }
        
        /// <summary>
        /// Overrides the base mode with a stored field. The setter is plain, so Clone and InitClass
        /// can set it directly.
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
        /// Hides the base Tables property only to change its designer visibility to Hidden; it
        /// returns the base collection unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same as Tables: the base Relations collection, hidden from designer serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Rebuilds the same two-table schema as the public constructor, but does not subscribe
        /// SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Clones the schema only. base.Clone is cast to HistoryOM, then InitVars points the
        /// clone's typed properties at the clone's own tables instead of leaving them unset.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            HistoryOM cln = ((HistoryOM)(base.Clone()));
            cln.InitVars();
            // The mode lives in this class's own field, so it is copied by hand to keep the
            // clone's serialization behavior the same as the source.
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing out Tables; InitClass
        /// recreates the tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing out Relations, for the same
        /// reason as Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads this DataSet from XML. Under IncludeSchema it follows the same wrap-and-merge
        /// steps as the deserialization constructor, but the temporary DataSet reads both schema
        /// and data from the reader. Otherwise ReadXml loads straight into this instance and
        /// InitVars re-binds the fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset empties the existing schema first. Otherwise adding a typed table with the
                // same name as one already in Tables would raise a duplicate-name error.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // One ReadXml call consumes the reader into the temporary DataSet, so the reader
                // is past this element when the method returns.
                ds.ReadXml(reader);
                if ((ds.Tables["OM_MOMainHistory"] != null)) {
                    this.Tables.Add(new OM_MOMainHistoryDataTable(ds.Tables["OM_MOMainHistory"]));
                }
                if ((ds.Tables["OM_MODetailsHistory"] != null)) {
                    this.Tables.Add(new OM_MODetailsHistoryDataTable(ds.Tables["OM_MODetailsHistory"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge copies both the columns and the rows from the temporary DataSet into the
                // typed tables added above.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                // Needed even on the direct ReadXml path, because ReadXml can add or replace
                // tables and the cached fields must follow.
                this.InitVars();
            }
        }

        /// <summary>
        /// Serializes the current schema into memory and parses it back as an XmlSchema object for
        /// XML serialization callers. It reflects any tables or columns present at call time.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The writer leaves the stream positioned at its end. Rewinding to 0 lets
            // XmlSchema.Read parse from the first byte rather than seeing an empty document.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true), which also re-binds each table's column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Rereads each cached table by name. A missing name yields null, and the null check then
        /// skips that table. A table with the right name but not of the typed class fails the
        /// explicit cast with InvalidCastException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableOM_MOMainHistory = ((OM_MOMainHistoryDataTable)(base.Tables["OM_MOMainHistory"]));
            // Only when initTable is true does each present table get its own InitVars call. The
            // binary deserialization path passes false and so skips this.
            if ((initTable == true)) {
                if ((this.tableOM_MOMainHistory != null)) {
                    this.tableOM_MOMainHistory.InitVars();
                }
            }
            this.tableOM_MODetailsHistory = ((OM_MODetailsHistoryDataTable)(base.Tables["OM_MODetailsHistory"]));
            if ((initTable == true)) {
                if ((this.tableOM_MODetailsHistory != null)) {
                    this.tableOM_MODetailsHistory.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the dataset identity and constraint settings, then creates both typed tables and
        /// adds them. Adding through base.Tables goes to the same collection as the hiding Tables
        /// property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "HistoryOM";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/HistoryOM.xsd";
            this.EnforceConstraints = true;
            // Goes through the property setter, so the backing field is set explicitly here as
            // well as at its declaration.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableOM_MOMainHistory = new OM_MOMainHistoryDataTable();
            base.Tables.Add(this.tableOM_MOMainHistory);
            this.tableOM_MODetailsHistory = new OM_MODetailsHistoryDataTable();
            base.Tables.Add(this.tableOM_MODetailsHistory);
        }
        
        /// <summary>
        /// Under the ShouldSerialize naming convention, returning false tells designer
        /// serialization to skip the OM_MOMainHistory property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOM_MOMainHistory() {
            return false;
        }
        
        /// <summary>
        /// Returning false likewise keeps the OM_MODetailsHistory property out of designer
        /// serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOM_MODetailsHistory() {
            return false;
        }
        
        /// <summary>
        /// Re-binds the cached fields only when an item is removed. For example, after
        /// Tables.Remove("OM_MODetailsHistory"), InitVars finds no table with that name and sets
        /// the cached field, and so the property, to null. Adds are ignored.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Describes this DataSet to an XML schema set as a complex type whose sequence holds a
        /// single xs:any in the dataset's namespace. It also registers the dataset's own schema in
        /// xs unless the comparison below matches one already there.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            // A fresh instance is created only to read its namespace and generated schema, so the
            // result reflects InitClass and not any caller's instance.
            HistoryOM ds = new HistoryOM();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            // The byte comparison runs only when the set already holds schemas for the same target
            // namespace; otherwise the code goes straight to adding the schema.
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    // The dataset schema is serialized once into s1. Each candidate from the set
                    // is then serialized into s2 for comparison.
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // s2 is emptied before each candidate, so bytes left from a longer earlier
                        // schema cannot leak into the next comparison.
                        s2.SetLength(0);
                        schema.Write(s2);
                        // The byte scan runs only when the two serialized lengths are equal; a
                        // length mismatch moves straight to the next candidate.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // Reads one byte from each stream in step while they match. For two
                            // 3-byte streams that match throughout, s1.Position ends at 3, which
                            // equals s1.Length.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // When the scan has reached the end of s1, the candidate counts as a
                            // match. The type is returned without adding the schema again.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // Runs on every exit, including the early return above, so both memory streams
                    // are closed.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // Reached when no schema for the namespace exists or no candidate matched. The dataset
            // schema is added before the type is returned.
            xs.Add(dsSchema);
            return type;
        }
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class OM_MODetailsHistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Each column field holds a DataColumn reference returned unchanged by its accessor
            /// below, and stays null until set. The field order here has no effect on lookups.
            /// </summary>
            private global::System.Data.DataColumn columnMODetailsID;
            
            private global::System.Data.DataColumn columnMOID;
            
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
            
            private global::System.Data.DataColumn columndStartDate;
            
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
            
            private global::System.Data.DataColumn columncUnitID;
            
            private global::System.Data.DataColumn columniTaxPrice;
            
            private global::System.Data.DataColumn columniArrQTY;
            
            private global::System.Data.DataColumn columniArrNum;
            
            private global::System.Data.DataColumn columniArrMoney;
            
            private global::System.Data.DataColumn columniNatArrMoney;
            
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
            
            private global::System.Data.DataColumn columnbTaxCost;
            
            private global::System.Data.DataColumn columncSource;
            
            private global::System.Data.DataColumn columncbCloser;
            
            private global::System.Data.DataColumn columnOrderType;
            
            private global::System.Data.DataColumn columnOrderDId;
            
            private global::System.Data.DataColumn columnBomID;
            
            private global::System.Data.DataColumn columnmrpdetailsID;
            
            private global::System.Data.DataColumn columnfParentScrp;
            
            private global::System.Data.DataColumn columniMaterialSendQty;
            
            private global::System.Data.DataColumn columnTbaseqtyd;
            
            /// <summary>
            /// The last four column fields sit next to the main detail columns in the same table;
            /// the accessors for them are near the end of the class.
            /// </summary>
            private global::System.Data.DataColumn columnHistoryId;

            private global::System.Data.DataColumn columnVariationAction;

            private global::System.Data.DataColumn columnVariationLogId;

            private global::System.Data.DataColumn columnSubVariationAction;

            /// <summary>
            /// Backing delegate for the OM_MODetailsHistoryRowChanging event. It is null while no
            /// handler is attached; the add and remove accessors below combine or remove handlers.
            /// </summary>
            private OM_MODetailsHistoryRowChangeEventHandler rowChangingHandler;

            /// <summary>
            /// Backing delegate for OM_MODetailsHistoryRowChanged, maintained the same way as the
            /// changing handler.
            /// </summary>
            private OM_MODetailsHistoryRowChangeEventHandler rowChangedHandler;

            /// <summary>
            /// Backing delegate for row-deleting handlers. No add or remove accessor for it appears
            /// in this class.
            /// </summary>
            private OM_MODetailsHistoryRowChangeEventHandler rowDeletingHandler;

            /// <summary>
            /// Backing delegate for row-deleted handlers, with no event accessor in this class.
            /// </summary>
            private OM_MODetailsHistoryRowChangeEventHandler rowDeletedHandler;
            
            /// <summary>
            /// Sets TableName before InitClass so the table already carries the name that the
            /// parent DataSet looks up in InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MODetailsHistoryDataTable() {
                this.TableName = "OM_MODetailsHistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Wraps a table from a schema-only DataSet. It copies the name and settings but no
            /// columns or rows, which the caller's Merge supplies. It reads table.DataSet, so the
            /// source table must belong to a DataSet, as it does at both call sites.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OM_MODetailsHistoryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only where the source table
                // differs from its DataSet, so matching values stay inherited from whichever
                // DataSet this table joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names; for example, "en-US" on both sides
                // counts as equal, and no explicit locale is set.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, unlike the three settings
                // above.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Rebuilds the table from serialization data through the base constructor, then
            /// InitVars binds the column fields to the restored columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OM_MODetailsHistoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// Column accessors return their cached field without lookup or checks, so each is null
            /// until the table's column fields are bound.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MODetailsIDColumn {
                get {
                    return this.columnMODetailsID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MOIDColumn {
                get {
                    return this.columnMOID;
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
            public global::System.Data.DataColumn dStartDateColumn {
                get {
                    return this.columndStartDate;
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
            /// Accessors for the cFree1 and cFree2 columns; like every accessor here they do not
            /// look up by name, so they follow the cached field even after schema changes.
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
            /// The cDefine22 through cDefine27 accessors below follow the same pattern; a group
            /// with the same prefix appears again from cDefine28 to cDefine37.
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
            public global::System.Data.DataColumn cItemNameColumn {
                get {
                    return this.columncItemName;
                }
            }
            
            /// <summary>
            /// The cFree3 through cFree10 accessors continue the cFree group begun earlier with
            /// cFree1 and cFree2.
            /// </summary>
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
            
            /// <summary>
            /// The cDefine28 to cDefine37 accessors continue the group begun with cDefine22.
            /// </summary>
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
            public global::System.Data.DataColumn BomIDColumn {
                get {
                    return this.columnBomID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn mrpdetailsIDColumn {
                get {
                    return this.columnmrpdetailsID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fParentScrpColumn {
                get {
                    return this.columnfParentScrp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iMaterialSendQtyColumn {
                get {
                    return this.columniMaterialSendQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TbaseqtydColumn {
                get {
                    return this.columnTbaseqtyd;
                }
            }
            
            /// <summary>
            /// Accessor for the HistoryId column field, returned as stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoryIdColumn {
                get {
                    return this.columnHistoryId;
                }
            }
            
            /// <summary>
            /// Accessors for the variation action and log id columns, returned unchanged from their
            /// fields like every column accessor.
            /// </summary>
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
            /// Live row count taken from Rows.Count each time, including rows whose state is
            /// Deleted; hidden from the property browser.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed access by position. An index outside 0 to Count minus 1 fails in the Rows
            /// indexer, and a row that is not an OM_MODetailsHistoryRow fails the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MODetailsHistoryRow this[int index] {
                get {
                    return ((OM_MODetailsHistoryRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Custom add and remove accessors store handlers in rowChangingHandler. Synchronized
            /// makes each accessor lock on the table instance, so concurrent subscriptions cannot
            /// lose an update to the delegate.
            /// </summary>
            public event OM_MODetailsHistoryRowChangeEventHandler OM_MODetailsHistoryRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Delegate.Combine with a null first argument returns the new handler, so the
                    // first subscription needs no special case.
                    this.rowChangingHandler = ((OM_MODetailsHistoryRowChangeEventHandler)(global::System.Delegate.Combine(this.rowChangingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    // Removing the last handler leaves the field null, and removing a handler that
                    // was never added leaves it unchanged.
                    this.rowChangingHandler = ((OM_MODetailsHistoryRowChangeEventHandler)(global::System.Delegate.Remove(this.rowChangingHandler, value)));
                }
            }
            
            /// <summary>
            /// Same locked combine and remove pattern as the changing event, stored in
            /// rowChangedHandler.
            /// </summary>
            public event OM_MODetailsHistoryRowChangeEventHandler OM_MODetailsHistoryRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Handlers are called in the order they were combined here.
                    this.rowChangedHandler = ((OM_MODetailsHistoryRowChangeEventHandler)(global::System.Delegate.Combine(this.rowChangedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.rowChangedHandler = ((OM_MODetailsHistoryRowChangeEventHandler)(global::System.Delegate.Remove(this.rowChangedHandler, value)));
                }
            }
        }
    }
}
