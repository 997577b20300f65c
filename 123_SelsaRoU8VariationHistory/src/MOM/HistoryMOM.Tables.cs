// The parts of the typed DataSet HistoryMOM that its shipped pieces lack (the DataSet body, the table
// of allocation history and the members the order-detail history table lacks), written in the plain
// form of the generated code from the columns its rows use.
namespace SelsaRo.U8.Variation.History.MOM {
    
    
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("HistoryMOM")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class HistoryMOM : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed handle on the order-detail history table. InitClass sets it when a new set is
        /// built. InitVars assigns it again by table name after a clone, after deserialization,
        /// after an XML read and after a table is removed. So it is null whenever Tables holds no
        /// table of that name, and a caller must not assume it survives a removal.
        /// </summary>
        private mom_orderdetailhistoryDataTable tablemom_orderdetailhistory;
        
        /// <summary>
        /// Typed handle on the allocation history table, kept in step with Tables the same way as
        /// the order-detail field above. The mom_moallocatehistory property returns it unchanged.
        /// After the table has been removed from Tables, a caller therefore gets null from that
        /// property rather than an exception.
        /// </summary>
        private mom_moallocatehistoryDataTable tablemom_moallocatehistory;
        
        /// <summary>
        /// Backs the SchemaSerializationMode override and starts at IncludeSchema, the same value
        /// InitClass assigns. Only this field holds it, and the base schema copy does not carry it.
        /// Clone therefore copies it across by hand. Without that step a cloned set would fall back
        /// to this initial value, whatever the source set used.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds an empty set that holds both typed tables. InitClass runs between BeginInit and
        /// EndInit, so the whole schema is set up as one initialization. The SchemaChanged handler
        /// is hooked only after that, so adding the two tables never reaches it. From then on,
        /// removing either table from Tables resets the typed fields through InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public HistoryMOM() {
            this.BeginInit();
            this.InitClass();
            // One delegate instance is shared by the Tables and Relations collections. A removal
            // from either collection therefore leads to the same InitVars call, which looks both
            // tables up again by name.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserializing constructor. Passing false as the third base argument keeps the base
        /// DataSet from building the schema on its own. This body then rebuilds the schema from
        /// either the binary payload or the schema text stored under the XmlSchema entry, and only
        /// after that loads rows through GetSerializationData. The handler is attached last in both
        /// paths.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected HistoryMOM(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // For binary-format data, the base constructor has already restored the tables. Each
            // table was rebuilt through its typed serialization constructor, and that constructor
            // binds its own column fields. InitVars(false) therefore only picks the two tables up
            // by name, without binding their columns a second time. The handler is then hooked,
            // and the method returns before any schema text is read.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // SerializationInfo.GetValue throws when no entry has the given name. Data that
            // reaches this point without an XmlSchema entry therefore fails here, before any table
            // is created.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema path. The schema text is first parsed into a separate plain DataSet.
            // Each known table can then be wrapped in its typed class and added to this set before
            // any column arrives. A merge afterwards fills those wrappers from the parsed schema
            // instead of creating plain tables under the same names.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // The wrapper comes from the internal copying constructor, which takes only the
                // table name and table-level settings, not the columns. A schema without a table
                // of this name simply skips the step, and the matching typed field is left null by
                // InitVars.
                if ((ds.Tables["mom_orderdetailhistory"] != null)) {
                    base.Tables.Add(new mom_orderdetailhistoryDataTable(ds.Tables["mom_orderdetailhistory"]));
                }
                if ((ds.Tables["mom_moallocatehistory"] != null)) {
                    base.Tables.Add(new mom_moallocatehistoryDataTable(ds.Tables["mom_moallocatehistory"]));
                }
                // The set-level name, prefix, namespace, locale, case rule and constraint flag are
                // copied before the merge. The merged schema and the wrapped tables then sit under
                // the same settings as the parsed source.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add supplies the missing schema, including the
                // columns, to the typed wrappers. Tables of other names are added as plain tables.
                // InitVars has to come after this step, because it binds column fields by looking
                // the columns up by name, and before the merge they do not yet exist.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // ExcludeSchema path. The schema text is read straight into this set. There is no
                // typed wrapping step and no InitVars call on this branch.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Rows are loaded only once the schema is in place, because GetSerializationData fills
            // the tables already present in this set.
            this.GetSerializationData(info, context);
            // The handler is hooked after every table has been added above. None of those
            // additions, or the merge, reaches SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Returns the cached field without looking anything up. Browsable(false) hides it from
        /// property grids. The private ShouldSerializemom_orderdetailhistory method returns false,
        /// so a designer never writes it out despite the Content visibility.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_orderdetailhistoryDataTable mom_orderdetailhistory {
            get {
                return this.tablemom_orderdetailhistory;
            }
        }
        
        /// <summary>
        /// Returns the cached allocation-table field. Like the order-detail property, it yields
        /// null once the table has been removed from Tables, because SchemaChanged then runs
        /// InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_moallocatehistoryDataTable mom_moallocatehistory {
            get {
                return this.tablemom_moallocatehistory;
            }
        }
        
        /// <summary>
        /// The setter stores any value without a check. It changes only how later serialization
        /// treats the schema, not the schema already loaded in this set.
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
        /// Redeclared with new only so that designers treat it as Hidden. It hands back the same
        /// collection as base.Tables. Adding or removing through either one therefore touches the
        /// same tables and fires the same CollectionChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same pattern as Tables: hidden from designers, returning base.Relations itself. A
        /// relation removed through it still triggers SchemaChanged and the table rebind.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Rebuilds the default two-table schema when the base DataSet asks a derived set to
        /// initialize itself. InitClass runs between BeginInit and EndInit as in the public
        /// constructor. Unlike that constructor, this method attaches no SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone yields an instance of this same class with the schema but without rows, so
        /// the cast holds. InitVars then points the copy's typed fields at the tables and columns
        /// now found by name in its own collections.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            HistoryMOM cln = ((HistoryMOM)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false here and in ShouldSerializeRelations keeps designers from writing out
        /// the two hidden collections.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads this set from XML through its IXmlSerializable support. When the incoming XML
        /// carries its schema, the set is emptied, the XML is read into a plain DataSet, the known
        /// tables are wrapped, and schema and data are merged in, as in the deserializing
        /// constructor. Otherwise ReadXml loads into the existing schema and InitVars binds the
        /// fields again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset removes the tables that InitClass created. Without it, adding the typed
                // wrappers below would collide by name with the tables already present, and
                // Tables.Add throws DuplicateNameException on such a clash.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // ds receives both schema and data here. Unlike the deserializing constructor,
                // which parses only schema text, this path carries rows into the merge.
                ds.ReadXml(reader);
                if ((ds.Tables["mom_orderdetailhistory"] != null)) {
                    base.Tables.Add(new mom_orderdetailhistoryDataTable(ds.Tables["mom_orderdetailhistory"]));
                }
                if ((ds.Tables["mom_moallocatehistory"] != null)) {
                    base.Tables.Add(new mom_moallocatehistoryDataTable(ds.Tables["mom_moallocatehistory"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with preserveChanges false copies the rows read above together with the
                // missing schema. Each table's rows land in the typed wrapper of the same name.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an inline schema, ReadXml loads into the tables and columns InitClass
                // already built. InitVars then binds the fields again in case the read changed the
                // schema.
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Writes the current schema into memory and reads it back as an XmlSchema object. Both
        /// static schema providers below call it on a throwaway instance to describe the types to
        /// XML serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream must be rewound after writing. Otherwise the reader would start at the
            // end and find no schema to parse.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand for InitVars(true): binds both table fields and, through each table's own
        /// InitVars, their column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks each table up by its fixed name. A missing name leaves the field null. A table of
        /// that name that is not the typed class makes the cast throw InvalidCastException. With
        /// initTable false, only the table fields are set. The binary deserialization path uses
        /// that, because its tables have already bound their own columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tablemom_orderdetailhistory = ((mom_orderdetailhistoryDataTable)(base.Tables["mom_orderdetailhistory"]));
            if ((initTable == true)) {
                if ((this.tablemom_orderdetailhistory != null)) {
                    this.tablemom_orderdetailhistory.InitVars();
                }
            }
            this.tablemom_moallocatehistory = ((mom_moallocatehistoryDataTable)(base.Tables["mom_moallocatehistory"]));
            if ((initTable == true)) {
                if ((this.tablemom_moallocatehistory != null)) {
                    this.tablemom_moallocatehistory.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the set name, prefix, namespace, constraint flag and serialization mode, then
        /// creates the two tables in this order. That order fixes their positions in Tables: the
        /// order-detail table at index 0 and the allocation table at index 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "HistoryMOM";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/HistoryMOM.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tablemom_orderdetailhistory = new mom_orderdetailhistoryDataTable();
            base.Tables.Add(this.tablemom_orderdetailhistory);
            this.tablemom_moallocatehistory = new mom_moallocatehistoryDataTable();
            base.Tables.Add(this.tablemom_moallocatehistory);
        }
        
        /// <summary>
        /// A designer finds this method by its ShouldSerialize-plus-property-name pattern.
        /// Returning false means the table property is never persisted in designer code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_orderdetailhistory() {
            return false;
        }
        
        /// <summary>
        /// Same designer hook for the allocation-table property, also always false.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializemom_moallocatehistory() {
            return false;
        }
        
        /// <summary>
        /// Only a Remove action matters. After a table or relation is removed, InitVars looks both
        /// tables up again, so the field of a removed table becomes null instead of pointing at a
        /// detached table. Add and Refresh actions are ignored. A table added later under one of
        /// the two names is not picked up until something else calls InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// XmlSchemaProviderAttribute on the class names this method, so XML serialization calls it
        /// to describe the set. It builds a throwaway instance, adds that instance's full schema to
        /// xs, and returns a complex type. The type's sequence holds a single wildcard element
        /// limited to the set's namespace, so content is matched against the schema just added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            HistoryMOM ds = new HistoryMOM();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // This mutates the caller's schema set. Every call adds the schema produced by a fresh
            // instance, so the namespace seen in the returned type always matches the one added
            // here.
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        public partial class mom_orderdetailhistoryDataTable {
            /// <summary>
            /// Column handles for the order-detail table. InitVars assigns each one by looking up
            /// the column of the same name. A field stays null when the table lacks that column,
            /// and every column property below returns its field unchanged.
            /// </summary>
            private global::System.Data.DataColumn columnHistoryId;
            
            private global::System.Data.DataColumn columnVariationAction;
            
            private global::System.Data.DataColumn columnVariationLogId;
            
            private global::System.Data.DataColumn columnMoCode;
            
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnHistorySeq;
            
            private global::System.Data.DataColumn columnHistoryMode;
            
            private global::System.Data.DataColumn columnHistoryType;
            
            private global::System.Data.DataColumn columnMoClass;
            
            private global::System.Data.DataColumn columnMoTypeId;
            
            private global::System.Data.DataColumn columnPartId;
            
            private global::System.Data.DataColumn columnInvCode;
            
            private global::System.Data.DataColumn columnFUSD;
            
            private global::System.Data.DataColumn columnFUCD;
            
            private global::System.Data.DataColumn columnLUSD;
            
            private global::System.Data.DataColumn columnLUCD;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnMrpQty;
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnAuxQty;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            private global::System.Data.DataColumn columnMoLotCode;
            
            private global::System.Data.DataColumn columnWhCode;
            
            private global::System.Data.DataColumn columnMDeptCode;
            
            private global::System.Data.DataColumn columnOrderType;
            
            private global::System.Data.DataColumn columnOrderDId;
            
            private global::System.Data.DataColumn columnOrderCode;
            
            private global::System.Data.DataColumn columnOrderSeq;
            
            private global::System.Data.DataColumn columnDeclaredQty;
            
            private global::System.Data.DataColumn columnQualifiedInQty;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnOrgStatus;
            
            private global::System.Data.DataColumn columnBomId;
            
            private global::System.Data.DataColumn columnRoutingId;
            
            private global::System.Data.DataColumn columnCustBomId;
            
            private global::System.Data.DataColumn columnDemandId;
            
            private global::System.Data.DataColumn columnPlanCode;
            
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
            
            private global::System.Data.DataColumn columnQcFlag;
            
            private global::System.Data.DataColumn columnRelsDate;
            
            private global::System.Data.DataColumn columnRelsUser;
            
            private global::System.Data.DataColumn columnCloseDate;
            
            private global::System.Data.DataColumn columnOrgClsDate;
            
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
            
            private global::System.Data.DataColumn columnLeadTime;
            
            private global::System.Data.DataColumn columnOrdFlag;
            
            private global::System.Data.DataColumn columnOpScheduleType;
            
            private global::System.Data.DataColumn columnWIPType;
            
            private global::System.Data.DataColumn columnSupplyWhCode;
            
            private global::System.Data.DataColumn columnReasonCode;
            
            private global::System.Data.DataColumn columnPartProLineId;
            
            private global::System.Data.DataColumn columnPartProLineDId;
            
            private global::System.Data.DataColumn columnDailyQty;
            
            private global::System.Data.DataColumn columnAuxDailyQty;
            
            private global::System.Data.DataColumn columnDays;
            
            private global::System.Data.DataColumn columnOrgDays;
            
            private global::System.Data.DataColumn columnWcId;
            
            /// <summary>
            /// Gives the table its fixed name before InitClass builds the schema. BeginInit and
            /// EndInit bracket the build so that the columns are set up as one initialization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailhistoryDataTable() {
                this.TableName = "mom_orderdetailhistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from table, leaving columns and rows to a later
            /// merge. CaseSensitive, Locale and Namespace are taken only when they differ from the
            /// owning set's values, so otherwise this wrapper keeps inheriting them from whichever
            /// set it joins. Locale is compared by culture name. table must belong to a DataSet, or
            /// the first comparison throws on a null DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_orderdetailhistoryDataTable(global::System.Data.DataTable table) {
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
                // Prefix and MinimumCapacity are always copied, whatever the owning set holds,
                // since neither is compared against a set-level value.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base DataTable restores columns and rows from the serialized data. InitVars then
            /// binds the typed fields to those restored columns, which is why the set's binary path
            /// can skip that step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected mom_orderdetailhistoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Like every column property of this table, this returns whatever InitVars or
            /// InitClass last stored. It is null if the table holds no column named HistoryId.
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
            public global::System.Data.DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistorySeqColumn {
                get {
                    return this.columnHistorySeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoryModeColumn {
                get {
                    return this.columnHistoryMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoryTypeColumn {
                get {
                    return this.columnHistoryType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoClassColumn {
                get {
                    return this.columnMoClass;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoTypeIdColumn {
                get {
                    return this.columnMoTypeId;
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
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MrpQtyColumn {
                get {
                    return this.columnMrpQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxUnitCodeColumn {
                get {
                    return this.columnAuxUnitCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChangeRateColumn {
                get {
                    return this.columnChangeRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoLotCodeColumn {
                get {
                    return this.columnMoLotCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhCodeColumn {
                get {
                    return this.columnWhCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MDeptCodeColumn {
                get {
                    return this.columnMDeptCode;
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
            public global::System.Data.DataColumn OrderCodeColumn {
                get {
                    return this.columnOrderCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderSeqColumn {
                get {
                    return this.columnOrderSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeclaredQtyColumn {
                get {
                    return this.columnDeclaredQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedInQtyColumn {
                get {
                    return this.columnQualifiedInQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgStatusColumn {
                get {
                    return this.columnOrgStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomIdColumn {
                get {
                    return this.columnBomId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RoutingIdColumn {
                get {
                    return this.columnRoutingId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustBomIdColumn {
                get {
                    return this.columnCustBomId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DemandIdColumn {
                get {
                    return this.columnDemandId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanCodeColumn {
                get {
                    return this.columnPlanCode;
                }
            }
            
            /// <summary>
            /// Free1 through Free10 are ten separate columns, each bound by its own name in
            /// InitVars. They are not an indexed collection, so code that handles all of them must
            /// name each property.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcFlagColumn {
                get {
                    return this.columnQcFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsDateColumn {
                get {
                    return this.columnRelsDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsUserColumn {
                get {
                    return this.columnRelsUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseDateColumn {
                get {
                    return this.columnCloseDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgClsDateColumn {
                get {
                    return this.columnOrgClsDate;
                }
            }
            
            /// <summary>
            /// Define22 through Define37 are bound the same way, with one field and one property
            /// per column name.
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
            public global::System.Data.DataColumn LeadTimeColumn {
                get {
                    return this.columnLeadTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrdFlagColumn {
                get {
                    return this.columnOrdFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpScheduleTypeColumn {
                get {
                    return this.columnOpScheduleType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WIPTypeColumn {
                get {
                    return this.columnWIPType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplyWhCodeColumn {
                get {
                    return this.columnSupplyWhCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartProLineIdColumn {
                get {
                    return this.columnPartProLineId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartProLineDIdColumn {
                get {
                    return this.columnPartProLineDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DailyQtyColumn {
                get {
                    return this.columnDailyQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxDailyQtyColumn {
                get {
                    return this.columnAuxDailyQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DaysColumn {
                get {
                    return this.columnDays;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgDaysColumn {
                get {
                    return this.columnOrgDays;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
                }
            }
            
            /// <summary>
            /// Rows.Count also counts rows in the Deleted state, which stay in Rows until
            /// AcceptChanges. A loop up to Count can therefore meet rows whose current values
            /// cannot be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at index to the typed row class. An index outside 0 to Count minus 1
            /// throws from Rows. A row marked Deleted is still returned, and reading its fields
            /// then throws DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailhistoryRow this[int index] {
                get {
                    return ((mom_orderdetailhistoryRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed row events of this table, one each for changing, changed, deleting and deleted
            /// rows. Subscribers get the row already in its typed class instead of a plain DataRow.
            /// </summary>
            public event mom_orderdetailhistoryRowChangeEventHandler mom_orderdetailhistoryRowChanging;
            
            public event mom_orderdetailhistoryRowChangeEventHandler mom_orderdetailhistoryRowChanged;
            
            public event mom_orderdetailhistoryRowChangeEventHandler mom_orderdetailhistoryRowDeleting;
            
            public event mom_orderdetailhistoryRowChangeEventHandler mom_orderdetailhistoryRowDeleted;
            
            /// <summary>
            /// Rows.Add accepts only a detached row created by this table. A row that came from
            /// another table, or one already added, makes it throw ArgumentException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_orderdetailhistoryRow(mom_orderdetailhistoryRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Enumerates Rows as plain objects, Deleted rows included. A foreach over the table
            /// needs a cast to the typed row class to reach the column properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone obtains the new table from CreateInstance and copies the column schema
            /// without rows. The columns the new instance made in its own constructor are not
            /// necessarily those left after the copy. InitVars therefore points the copy's fields
            /// at the columns now in its Columns collection, by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_orderdetailhistoryDataTable cln = ((mom_orderdetailhistoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The base DataTable calls this when it needs a fresh table of the same class, for
            /// example in Clone. Copies therefore stay typed instead of turning into plain
            /// DataTables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_orderdetailhistoryDataTable();
            }
            
            /// <summary>
            /// Binds each column field by name. A name absent from Columns yields null. Callers
            /// rely on this after any change to the column set that they did not make through
            /// InitClass, such as cloning, merging or deserializing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHistoryId = base.Columns["HistoryId"];
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                this.columnMoCode = base.Columns["MoCode"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnMoId = base.Columns["MoId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnHistorySeq = base.Columns["HistorySeq"];
                this.columnHistoryMode = base.Columns["HistoryMode"];
                this.columnHistoryType = base.Columns["HistoryType"];
                this.columnMoClass = base.Columns["MoClass"];
                this.columnMoTypeId = base.Columns["MoTypeId"];
                this.columnPartId = base.Columns["PartId"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnFUSD = base.Columns["FUSD"];
                this.columnFUCD = base.Columns["FUCD"];
                this.columnLUSD = base.Columns["LUSD"];
                this.columnLUCD = base.Columns["LUCD"];
                this.columnQty = base.Columns["Qty"];
                this.columnMrpQty = base.Columns["MrpQty"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnMoLotCode = base.Columns["MoLotCode"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnMDeptCode = base.Columns["MDeptCode"];
                this.columnOrderType = base.Columns["OrderType"];
                this.columnOrderDId = base.Columns["OrderDId"];
                this.columnOrderCode = base.Columns["OrderCode"];
                this.columnOrderSeq = base.Columns["OrderSeq"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnQualifiedInQty = base.Columns["QualifiedInQty"];
                this.columnStatus = base.Columns["Status"];
                this.columnOrgStatus = base.Columns["OrgStatus"];
                this.columnBomId = base.Columns["BomId"];
                this.columnRoutingId = base.Columns["RoutingId"];
                this.columnCustBomId = base.Columns["CustBomId"];
                this.columnDemandId = base.Columns["DemandId"];
                this.columnPlanCode = base.Columns["PlanCode"];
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
                this.columnQcFlag = base.Columns["QcFlag"];
                this.columnRelsDate = base.Columns["RelsDate"];
                this.columnRelsUser = base.Columns["RelsUser"];
                this.columnCloseDate = base.Columns["CloseDate"];
                this.columnOrgClsDate = base.Columns["OrgClsDate"];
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
                this.columnLeadTime = base.Columns["LeadTime"];
                this.columnOrdFlag = base.Columns["OrdFlag"];
                this.columnOpScheduleType = base.Columns["OpScheduleType"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnSupplyWhCode = base.Columns["SupplyWhCode"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnPartProLineId = base.Columns["PartProLineId"];
                this.columnPartProLineDId = base.Columns["PartProLineDId"];
                this.columnDailyQty = base.Columns["DailyQty"];
                this.columnAuxDailyQty = base.Columns["AuxDailyQty"];
                this.columnDays = base.Columns["Days"];
                this.columnOrgDays = base.Columns["OrgDays"];
                this.columnWcId = base.Columns["WcId"];
            }
        }
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class mom_moallocatehistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Column handle for the allocation table, the first of 61. InitClass creates every one
            /// of them in order, and InitVars binds each again by the same name. None of the
            /// columns gets AllowDBNull, a default value, a uniqueness rule or a key, so any of
            /// them may hold DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnHistoryId;
            
            /// <summary>
            /// Stored as byte, so it accepts only 0 to 255. Assigning 300 fails conversion, and the
            /// assignment throws instead of storing the value.
            /// </summary>
            private global::System.Data.DataColumn columnVariationAction;
            
            private global::System.Data.DataColumn columnVariationLogId;
            
            private global::System.Data.DataColumn columnHistoryMode;
            
            private global::System.Data.DataColumn columnHistoryType;
            
            private global::System.Data.DataColumn columnMoCode;
            
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnMoDId;
            
            /// <summary>
            /// DetailSortSeq and SortSeq are both int columns held side by side. Nothing links
            /// them, so each keeps whatever value is written.
            /// </summary>
            private global::System.Data.DataColumn columnDetailSortSeq;
            
            private global::System.Data.DataColumn columnAllocateId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            /// <summary>
            /// OpSeq is a string column, so sorting or comparing on it is textual. A view sorted on
            /// it puts 10 before 9, and 0010 does not equal 10.
            /// </summary>
            private global::System.Data.DataColumn columnOpSeq;
            
            private global::System.Data.DataColumn columnComponentId;
            
            private global::System.Data.DataColumn columnFVFlag;
            
            /// <summary>
            /// BaseQtyN and BaseQtyD are independent decimal columns with no expression tying them
            /// together. A zero in BaseQtyD is stored like any other value, so code dividing one by
            /// the other must check for zero itself.
            /// </summary>
            private global::System.Data.DataColumn columnBaseQtyN;
            
            private global::System.Data.DataColumn columnBaseQtyD;
            
            private global::System.Data.DataColumn columnParentScrap;
            
            private global::System.Data.DataColumn columnCompScrap;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnIssQty;
            
            private global::System.Data.DataColumn columnDeclaredQty;
            
            /// <summary>
            /// StartDemDate and EndDemDate are DateTime columns without any ordering check. An end
            /// earlier than the start is accepted.
            /// </summary>
            private global::System.Data.DataColumn columnStartDemDate;
            
            private global::System.Data.DataColumn columnEndDemDate;
            
            private global::System.Data.DataColumn columnWhCode;
            
            private global::System.Data.DataColumn columnLotNo;
            
            private global::System.Data.DataColumn columnWIPType;
            
            private global::System.Data.DataColumn columnByproductFlag;
            
            private global::System.Data.DataColumn columnQcFlag;
            
            /// <summary>
            /// Offset is a short column, limited to -32768 to 32767. Larger values cannot be
            /// stored.
            /// </summary>
            private global::System.Data.DataColumn columnOffset;
            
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
            
            private global::System.Data.DataColumn columnOpComponentId;
            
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
            /// AuxUnitCode is text, while ChangeRate, AuxBaseQtyN and AuxQty are decimals. No
            /// expression column derives AuxQty from Qty and ChangeRate, so each value is exactly
            /// what the writing code put there.
            /// </summary>
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            private global::System.Data.DataColumn columnAuxBaseQtyN;
            
            private global::System.Data.DataColumn columnAuxQty;
            
            /// <summary>
            /// Names the table, then builds all 61 columns through InitClass inside BeginInit and
            /// EndInit. A new instance therefore has its full schema and bound column fields before
            /// any row is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatehistoryDataTable() {
                this.TableName = "mom_moallocatehistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Same rule as the order-detail copying constructor. Only name, prefix, capacity and
            /// the settings that differ from the owning set are taken, and table must belong to a
            /// DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_moallocatehistoryDataTable(global::System.Data.DataTable table) {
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
            /// The base DataTable restores columns and rows from serialized data. InitVars binds
            /// the 61 fields to those restored columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected mom_moallocatehistoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Returns the field bound to the long HistoryId column. It is null after InitVars only
            /// if a restored or merged schema lacked that name.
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
            public global::System.Data.DataColumn HistoryModeColumn {
                get {
                    return this.columnHistoryMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoryTypeColumn {
                get {
                    return this.columnHistoryType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DetailSortSeqColumn {
                get {
                    return this.columnDetailSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllocateIdColumn {
                get {
                    return this.columnAllocateId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            /// <summary>
            /// Returns the handle of the textual OpSeq column, so filters or sorts built from it
            /// compare strings, not numbers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpSeqColumn {
                get {
                    return this.columnOpSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComponentIdColumn {
                get {
                    return this.columnComponentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FVFlagColumn {
                get {
                    return this.columnFVFlag;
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
            public global::System.Data.DataColumn ParentScrapColumn {
                get {
                    return this.columnParentScrap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompScrapColumn {
                get {
                    return this.columnCompScrap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IssQtyColumn {
                get {
                    return this.columnIssQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeclaredQtyColumn {
                get {
                    return this.columnDeclaredQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDemDateColumn {
                get {
                    return this.columnStartDemDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndDemDateColumn {
                get {
                    return this.columnEndDemDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhCodeColumn {
                get {
                    return this.columnWhCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LotNoColumn {
                get {
                    return this.columnLotNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WIPTypeColumn {
                get {
                    return this.columnWIPType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByproductFlagColumn {
                get {
                    return this.columnByproductFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcFlagColumn {
                get {
                    return this.columnQcFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OffsetColumn {
                get {
                    return this.columnOffset;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpComponentIdColumn {
                get {
                    return this.columnOpComponentId;
                }
            }
            
            /// <summary>
            /// Define22 to Define25 and Define28 to Define33 are strings. Define26 and Define27 are
            /// doubles, Define34 and Define35 are ints, and Define36 and Define37 are DateTimes.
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
            public global::System.Data.DataColumn AuxUnitCodeColumn {
                get {
                    return this.columnAuxUnitCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChangeRateColumn {
                get {
                    return this.columnChangeRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxBaseQtyNColumn {
                get {
                    return this.columnAuxBaseQtyN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted but not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts Rows[index] to the typed allocation row. An out-of-range index throws, and a
            /// Deleted row is returned but its fields cannot be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatehistoryRow this[int index] {
                get {
                    return ((mom_moallocatehistoryRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// These four events are raised by the OnRow overrides below. Each override calls the
            /// base first, then passes the typed row and the DataRowAction to subscribers.
            /// </summary>
            public event mom_moallocatehistoryRowChangeEventHandler mom_moallocatehistoryRowChanging;
            
            public event mom_moallocatehistoryRowChangeEventHandler mom_moallocatehistoryRowChanged;
            
            public event mom_moallocatehistoryRowChangeEventHandler mom_moallocatehistoryRowDeleting;
            
            public event mom_moallocatehistoryRowChangeEventHandler mom_moallocatehistoryRowDeleted;
            
            /// <summary>
            /// Attaches a row made by Newmom_moallocatehistoryRow. A row from another table, or one
            /// already in this table, makes Rows.Add throw ArgumentException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_moallocatehistoryRow(mom_moallocatehistoryRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Enumerates rows as objects, Deleted rows included. Callers cast each item to the
            /// typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone builds the new table through CreateInstance and copies the schema without
            /// rows. InitVars then binds the copy's 61 fields to the columns now in its Columns
            /// collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_moallocatehistoryDataTable cln = ((mom_moallocatehistoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base class make a new table of this typed class, for example when cloning.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_moallocatehistoryDataTable();
            }
            
            /// <summary>
            /// The 61 names here must match those given in InitClass. A name changed in only one
            /// place still works on a freshly built table but leaves the field null after a clone
            /// or deserialization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnHistoryId = base.Columns["HistoryId"];
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                this.columnHistoryMode = base.Columns["HistoryMode"];
                this.columnHistoryType = base.Columns["HistoryType"];
                this.columnMoCode = base.Columns["MoCode"];
                this.columnMoId = base.Columns["MoId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnDetailSortSeq = base.Columns["DetailSortSeq"];
                this.columnAllocateId = base.Columns["AllocateId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnComponentId = base.Columns["ComponentId"];
                this.columnFVFlag = base.Columns["FVFlag"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnParentScrap = base.Columns["ParentScrap"];
                this.columnCompScrap = base.Columns["CompScrap"];
                this.columnQty = base.Columns["Qty"];
                this.columnIssQty = base.Columns["IssQty"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnStartDemDate = base.Columns["StartDemDate"];
                this.columnEndDemDate = base.Columns["EndDemDate"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnLotNo = base.Columns["LotNo"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnByproductFlag = base.Columns["ByproductFlag"];
                this.columnQcFlag = base.Columns["QcFlag"];
                this.columnOffset = base.Columns["Offset"];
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
                this.columnOpComponentId = base.Columns["OpComponentId"];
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
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnAuxBaseQtyN = base.Columns["AuxBaseQtyN"];
                this.columnAuxQty = base.Columns["AuxQty"];
            }
            
            /// <summary>
            /// Creates the 61 columns in this order, which fixes their ordinals. In an ItemArray,
            /// HistoryId sits at index 0, VariationAction at 1 and MoCode at 5. No column gets an
            /// expression, and MappingType.Element makes each one a child element in written XML.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // HistoryId is a long column with no AutoIncrement set. The table never fills it,
                // so whatever code adds rows must supply the value.
                this.columnHistoryId = new global::System.Data.DataColumn("HistoryId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryId);
                this.columnVariationAction = new global::System.Data.DataColumn("VariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationAction);
                this.columnVariationLogId = new global::System.Data.DataColumn("VariationLogId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationLogId);
                this.columnHistoryMode = new global::System.Data.DataColumn("HistoryMode", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryMode);
                this.columnHistoryType = new global::System.Data.DataColumn("HistoryType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryType);
                this.columnMoCode = new global::System.Data.DataColumn("MoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoCode);
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnDetailSortSeq = new global::System.Data.DataColumn("DetailSortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetailSortSeq);
                this.columnAllocateId = new global::System.Data.DataColumn("AllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllocateId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnComponentId = new global::System.Data.DataColumn("ComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentId);
                this.columnFVFlag = new global::System.Data.DataColumn("FVFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFVFlag);
                this.columnBaseQtyN = new global::System.Data.DataColumn("BaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
                this.columnBaseQtyD = new global::System.Data.DataColumn("BaseQtyD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnParentScrap = new global::System.Data.DataColumn("ParentScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentScrap);
                this.columnCompScrap = new global::System.Data.DataColumn("CompScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompScrap);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnIssQty = new global::System.Data.DataColumn("IssQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIssQty);
                this.columnDeclaredQty = new global::System.Data.DataColumn("DeclaredQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclaredQty);
                this.columnStartDemDate = new global::System.Data.DataColumn("StartDemDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDemDate);
                this.columnEndDemDate = new global::System.Data.DataColumn("EndDemDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndDemDate);
                this.columnWhCode = new global::System.Data.DataColumn("WhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnLotNo = new global::System.Data.DataColumn("LotNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLotNo);
                this.columnWIPType = new global::System.Data.DataColumn("WIPType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                // ByproductFlag and QcFlag are bool columns. Like all columns here, they may also
                // hold DBNull, so reading them needs a null check as well as true and false.
                this.columnByproductFlag = new global::System.Data.DataColumn("ByproductFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByproductFlag);
                this.columnQcFlag = new global::System.Data.DataColumn("QcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcFlag);
                this.columnOffset = new global::System.Data.DataColumn("Offset", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOffset);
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
                this.columnOpComponentId = new global::System.Data.DataColumn("OpComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                this.columnDefine22 = new global::System.Data.DataColumn("Define22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new global::System.Data.DataColumn("Define23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new global::System.Data.DataColumn("Define24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new global::System.Data.DataColumn("Define25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                // Define26 and Define27 use double, binary floating point, unlike the decimal
                // quantity columns. A value such as 0.1 is stored only approximately.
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
                // Define36 and Define37 are DateTime columns. They accept any DateTime, with no
                // range check at the table level.
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnAuxBaseQtyN = new global::System.Data.DataColumn("AuxBaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxBaseQtyN);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
            }
            
            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the cast always holds. The row is
            /// detached, with every column at DBNull since none has a default, until it is passed
            /// to Addmom_moallocatehistoryRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatehistoryRow Newmom_moallocatehistoryRow() {
                return ((mom_moallocatehistoryRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base DataTable calls this for every row it creates. Every row in this table is
            /// therefore a mom_moallocatehistoryRow, which the casts in the indexer and event
            /// overrides rely on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_moallocatehistoryRow(builder);
            }
            
            /// <summary>
            /// Tells the base DataTable which row class this table holds, for the places where it
            /// creates arrays of rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_moallocatehistoryRow);
            }
            
            /// <summary>
            /// The base handler runs first, so plain RowChanged subscribers see the change before
            /// the typed event fires. With no typed subscribers, the null check skips creating the
            /// event object. The row is cast and the action, such as Add, Change or Commit, is
            /// passed through unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mom_moallocatehistoryRowChanged != null)) {
                    this.mom_moallocatehistoryRowChanged(this, new mom_moallocatehistoryRowChangeEvent(((mom_moallocatehistoryRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before a change is applied, after the base RowChanging processing. Subscribers
            /// get the typed row and the pending action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_moallocatehistoryRowChanging != null)) {
                    this.mom_moallocatehistoryRowChanging(this, new mom_moallocatehistoryRowChangeEvent(((mom_moallocatehistoryRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires after a row has been deleted, following the base handler. The typed row passed
            /// along is then in the Deleted state, so its current values cannot be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_moallocatehistoryRowDeleted != null)) {
                    this.mom_moallocatehistoryRowDeleted(this, new mom_moallocatehistoryRowChangeEvent(((mom_moallocatehistoryRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before a row is deleted, after the base handler. Subscribers can still read
            /// the row's current values here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_moallocatehistoryRowDeleting != null)) {
                    this.mom_moallocatehistoryRowDeleting(this, new mom_moallocatehistoryRowChangeEvent(((mom_moallocatehistoryRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes the row and accepts that change at once. The row leaves the
            /// table completely instead of staying as Deleted, so a later update through an adapter
            /// does not see it as a deletion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_moallocatehistoryRow(mom_moallocatehistoryRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// XmlSchemaProviderAttribute on the table class names this method. It describes the
            /// table when serialized on its own: the full set schema is added to xs through a
            /// throwaway HistoryMOM. The returned type expects optional inline schema elements
            /// followed by diffgram content, with attributes fixing the namespace and the table
            /// type name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                HistoryMOM ds = new HistoryMOM();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // The first wildcard takes elements from the XML Schema namespace zero or more
                // times, so an inline schema may be present or absent.
                any1.MinOccurs = new decimal(0);
                // In the XmlSchema object model, decimal.MaxValue for MaxOccurs stands for
                // unbounded.
                any1.MaxOccurs = decimal.MaxValue;
                // Lax processing validates a matched element only when a schema for it is known
                // and passes other elements unchecked.
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // The second wildcard requires at least one element from the diffgram namespace.
                // Table content must therefore arrive in diffgram form.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Both attributes carry fixed values: the set's namespace here and the typed table
                // class name below. A reader that checks them can match the XML to this exact
                // table class.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "mom_moallocatehistoryDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
    }
}
