/*
 * Holds operation records in memory as a typed DataSet that contains exactly one table, Operation,
 * with 32 typed columns and an auto-increment primary key, OperationId. StdOpRefDs builds and
 * finds that table, and rebuilds it whenever it is deserialized from binary or XML.
 * OperationDataTable defines the columns, constraints and defaults, adds and finds rows, and
 * raises typed row events. OperationRow turns each column into a typed property, with Is…Null and
 * Set…Null helpers for nullable values. Each of the three classes keeps cached references to the
 * objects it uses, so every path that rebuilds the schema must then call InitVars to rebind those
 * caches.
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
    [global::System.Xml.Serialization.XmlRootAttribute("StdOpRefDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class StdOpRefDs : global::System.Data.DataSet {
        /// <summary>
        /// Cached reference to the Operation table in Tables. Operation returns it directly, so
        /// InitVars must refresh it after any schema rebuild, clone or table removal, or it would
        /// point at a table no longer in the set. It becomes null if no table named Operation is
        /// present.
        /// </summary>
        private OperationDataTable tableOperation;

        /// <summary>
        /// Backing store for the SchemaSerializationMode override. It starts as IncludeSchema, and
        /// InitClass sets it to the same value. Clone copies it by hand because the base clone does
        /// not know about this field.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        /// <summary>
        /// Builds a fresh, empty set. InitClass creates the Operation table and its columns, and
        /// the schema-change handler is then attached so that later removals from Tables or
        /// Relations refresh the cached table field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StdOpRefDs() {
            // The set is built between BeginInit and EndInit, so it is marked as initializing
            // while its properties are set and its table is added.
            this.BeginInit();
            this.InitClass();
            // One handler instance is shared by both collections. Only Remove actions cause work
            // (see SchemaChanged), so adding tables or relations leaves the cached field alone.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            // The handler is attached after InitClass has added the Operation table, so building
            // the initial schema never triggers it.
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. The false passed to the base constructor leaves schema
        /// reconstruction to this body. Binary payloads take a short path. XML payloads read the
        /// schema string stored under XmlSchema, then either rebuild a typed table from it or load
        /// it as is, depending on the schema serialization mode. Only after that does it pull row
        /// data.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected StdOpRefDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary path the field is bound without calling the table's own InitVars,
            // because OperationDataTable's serialization constructor already calls InitVars on
            // itself. Passing false avoids doing that binding twice.
            if ((this.IsBinarySerialized(info, context) == true)) {
                // If no table named Operation came back from the payload, the field is left null.
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // The schema travels as an XSD string inside SerializationInfo. It is read here before
            // the mode check because both branches below parse it.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema means the stream's schema is read into a throwaway untyped DataSet
            // first, so that its Operation table can be re-created as the typed OperationDataTable
            // instead of a plain DataTable.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // The typed table built here copies only the name and settings from the untyped
                // one, not its columns. If the schema has no Operation table, nothing is added,
                // and InitVars below leaves the field null.
                if ((ds.Tables["Operation"] != null)) {
                    base.Tables.Add(new OperationDataTable(ds.Tables["Operation"]));
                }
                // Copies the set-level settings from the parsed schema so that the typed set
                // matches what was serialized, rather than the defaults that InitClass would have
                // set.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // The Merge with MissingSchemaAction.Add is what gives the empty typed table its
                // columns and constraints, and it adds any extra tables from the payload. Calling
                // InitVars before this point would bind every column field to null.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds the cached table field and, through the table's InitVars, every column
                // field, now that Merge has created the columns.
                this.InitVars();
            }
            else {
                // In the other mode the schema string is loaded straight into this set, without
                // the typed-table wrapping that the IncludeSchema branch does.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is read only after the schema exists, because the rows need their target
            // tables and columns to be in place.
            this.GetSerializationData(info, context);
            // Attached last, so none of the schema work above can trigger InitVars partway
            // through. From here on, any removal from Tables or Relations rebinds the cached table
            // field.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the Operation table. It returns the cached field, not a fresh lookup in
        /// Tables, so it is null whenever InitVars found no table of that name. Browsable(false)
        /// hides it from property grids.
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
        /// Overrides the base property so that the value lives in _schemaSerializationMode. That
        /// keeps it across Clone and lets the designer show it (Browsable(true), Visible).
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
        /// Hides the base Tables property only to mark it hidden from designer serialization. It
        /// returns the same collection, so adds and removes still fire the CollectionChanged event
        /// that SchemaChanged listens to.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same as Tables: the same collection as base.Relations, hidden from designer
        /// serialization. Removals from it also rebind the cached table field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Hook that the base DataSet calls when it needs the derived set to build its own schema.
        /// It repeats the parameterless constructor's setup but does not attach the schema-change
        /// handler again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// The base Clone copies the schema into a new StdOpRefDs, but the clone's cached fields
        /// would still refer to whatever its construction produced. InitVars rebinds them to the
        /// clone's own table and columns, and the serialization mode field is copied by hand.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            StdOpRefDs cln = ((StdOpRefDs)(base.Clone()));
            // Without this call, cln.Operation and the clone's column fields could point at
            // objects that are not in cln.Tables.
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returns false so that designers do not write the Tables collection out as code. The
        /// typed set creates its table itself in InitClass.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returns false for the same reason as ShouldSerializeTables: relations come from the
        /// typed schema, not from designer code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads the set from XML through the XmlSerializer path. With an inline schema, it first
        /// clears this set, reads everything into an untyped DataSet, wraps the Operation table in
        /// the typed class, and merges the schema and data in. Otherwise it reads straight into
        /// this set. Both paths end in InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset empties the set first, so the table added below does not clash by name
                // with the Operation table that InitClass created.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // ReadXml on the temporary set picks up both the inline schema and the rows, so
                // the Merge below carries the data as well as the columns.
                ds.ReadXml(reader);
                if ((ds.Tables["Operation"] != null)) {
                    base.Tables.Add(new OperationDataTable(ds.Tables["Operation"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // MissingSchemaAction.Add creates the columns on the new typed table and then
                // fills its rows from ds. InitVars below binds the column fields afterwards.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // No inline schema is expected here, so the XML is read into the existing typed
                // schema, and InitVars refreshes the cached fields.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces this set's XSD as an XmlSchema object by writing the schema to an in-memory
        /// stream and parsing it back. Both schema-provider methods below use it to register the
        /// full schema with the caller's XmlSchemaSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinds after writing, because otherwise the reader would start at the end of the
            // stream and find no schema to parse.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand that rebinds the cached table field and also tells the table to rebind its
        /// column fields. Clone, ReadXmlSerializable, SchemaChanged and the XML deserialization
        /// path all use it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Refreshes the cached Operation table reference. When initTable is true and the table
        /// exists, it also refreshes the table's column fields. The binary deserialization path
        /// passes false because the table has already done that itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The cast assumes that any table named Operation is an OperationDataTable. All the
            // paths in this class that add one create the typed class.
            this.tableOperation = ((OperationDataTable)(base.Tables["Operation"]));
            // Skipping the table's InitVars when initTable is false, or when the table is missing,
            // means a missing Operation table leaves the field null rather than throwing.
            if ((initTable == true)) {
                if ((this.tableOperation != null)) {
                    this.tableOperation.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the set-level properties and creates the single Operation table. The constructor
        /// and InitializeDerivedDataSet call it, each between BeginInit and EndInit.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "StdOpRefDs";
            this.Prefix = "";
            // This namespace becomes the target namespace of the set's XSD. The wildcard in
            // GetTypedDataSetSchema and the fixed namespace attribute in GetTypedTableSchema reuse
            // it.
            this.Namespace = "http://tempuri.org/StdOpRefDs.xsd";
            // The fixed en-US locale governs the culture-sensitive string comparison and sorting
            // in the set's tables, whatever the host machine's culture is.
            this.Locale = new System.Globalization.CultureInfo("en-US");
            // With constraints enforced, the unique primary key on OperationId is checked as rows
            // are added or changed, so a duplicate id raises an error at once.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // The table builds its columns and constraints in its own constructor. Adding it
            // afterwards is what makes Tables["Operation"] resolve for InitVars.
            this.tableOperation = new OperationDataTable();
            base.Tables.Add(this.tableOperation);
        }
        
        /// <summary>
        /// Returns false so that designers do not serialize the Operation property's contents. The
        /// table is re-created by InitClass instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeOperation() {
            return false;
        }
        
        /// <summary>
        /// Handles CollectionChanged on Tables and Relations. Only removals are acted on: for
        /// example, after Tables.Remove("Operation"), InitVars finds no such table and sets the
        /// cached field, and so the Operation property, to null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // Add and Refresh actions are ignored. A table added later under the name Operation is
            // picked up only by the next InitVars call.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named by XmlSchemaProviderAttribute. It adds the full XSD of a fresh
        /// StdOpRefDs to the caller's schema set and describes the set's own XML type as a sequence
        /// holding one wildcard element. A new instance is built on every call just to read its
        /// schema and namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            StdOpRefDs ds = new StdOpRefDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // Registers the complete schema, so the wildcard below can resolve the Operation
            // elements that the schema defines.
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            // Limiting the wildcard to the set's namespace means only elements from this schema
            // match the set's content.
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>
        /// Signature shared by the four typed row events on OperationDataTable, which pass the
        /// changed OperationRow and the action in an OperationRowChangeEvent.
        /// </summary>
        public delegate void OperationRowChangeEventHandler(object sender, OperationRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OperationDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// One cached DataColumn per column of the Operation table, declared in schema order.
            /// InitClass fills them while creating the columns, and InitVars refills them by name
            /// after any rebuild. The OperationRow properties read and write row values only
            /// through these fields.
            /// </summary>
            private global::System.Data.DataColumn columnOperationId;
            
            private global::System.Data.DataColumn columnOpCode;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnWcId;
            
            private global::System.Data.DataColumn columnRltOptionFlag;
            
            private global::System.Data.DataColumn columnSubFlag;
            
            private global::System.Data.DataColumn columnSVendorCode;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnOperationInspId;
            
            /// <summary>
            /// Column for the Ufts byte-array value. InitClass marks it read-only.
            /// </summary>
            private global::System.Data.DataColumn columnUfts;
            
            /// <summary>
            /// Define22 to Define37 mix types: 22–25 and 28–33 are strings, 26–27 are doubles,
            /// 34–35 are ints and 36–37 are DateTimes. The row properties cast to exactly these
            /// types.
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
            
            private global::System.Data.DataColumn columnVTid;
            
            private global::System.Data.DataColumn columnReportFlag;
            
            private global::System.Data.DataColumn columnBFFlag;
            
            private global::System.Data.DataColumn columnFeeFlag;
            
            private global::System.Data.DataColumn columnPlanSubFlag;
            
            /// <summary>
            /// Last column in schema order. Its position must match the last entry of the ItemArray
            /// built in AddOperationRow.
            /// </summary>
            private global::System.Data.DataColumn columnDeliveryDays;
            
            /// <summary>
            /// Creates a complete, empty Operation table with all columns, the primary key and the
            /// defaults. StdOpRefDs.InitClass and CreateInstance use it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationDataTable() {
                // The name is set before the columns are built, because StdOpRefDs finds the table
                // by the name Operation.
                this.TableName = "Operation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Makes an empty typed shell that mirrors another table's name and settings but has
            /// none of its columns. The deserialization paths then fill it by Merge. It requires
            /// the source table to belong to a DataSet, because it reads table.DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OperationDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only where the source table
                // overrides its set's value. Where they match, the new table keeps inheriting from
                // whatever set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Compares locale names as strings. For example, a source table in zh-CN inside an
                // en-US set gets zh-CN copied, while an en-US table in an en-US set copies
                // nothing.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied without any comparison against the set.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Binary deserialization constructor for the table. The base constructor restores the
            /// columns and rows, and InitVars then binds the cached column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected OperationDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                // This call is why StdOpRefDs's binary path passes false to InitVars: the columns
                // are already bound here.
                this.InitVars();
            }
            
            /// <summary>
            /// Each …Column property returns its cached field, which can be null if the table was
            /// rebuilt without that column and InitVars could not find it.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationInspIdColumn {
                get {
                    return this.columnOperationInspId;
                }
            }
            
            /// <summary>
            /// Exposes the read-only Ufts column. Code that needs to know whether Ufts can be
            /// assigned can read ReadOnly from this object.
            /// </summary>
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
            /// Row count of the table, the same as Rows.Count, including rows marked as deleted
            /// that have not yet been accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Typed positional access. With three rows, this[2] returns the last one and this[3]
            /// throws the IndexOutOfRangeException that the rows collection raises.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow this[int index] {
                get {
                    return ((OperationRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The typed events are raised by the OnRow… overrides below after the matching untyped
            /// DataTable events, with e.Row already cast to OperationRow.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event OperationRowChangeEventHandler OperationRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event OperationRowChangeEventHandler OperationRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event OperationRowChangeEventHandler OperationRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event OperationRowChangeEventHandler OperationRowDeleted;
            
            /// <summary>
            /// Adds a row built elsewhere, usually from NewOperationRow. The rows collection
            /// enforces its rules: a row from another table, a row already added, or a duplicate
            /// OperationId throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOperationRow(OperationRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and adds a row in one call. Every column except OperationId takes the given
            /// value, so column defaults have no effect here, and none of these parameters can
            /// express DBNull. For null columns, use NewOperationRow with the Set…Null helpers
            /// instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow AddOperationRow(string OpCode, string Description, int WcId, bool RltOptionFlag, bool SubFlag, string SVendorCode, string Remark, int OperationInspId, byte[] Ufts, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, int VTid, bool ReportFlag, bool BFFlag, bool FeeFlag, bool PlanSubFlag, int DeliveryDays) {
                OperationRow rowOperationRow = ((OperationRow)(this.NewRow()));
                // The order of this array must match the column order in InitClass. The leading
                // null leaves OperationId unset, so it keeps the auto-increment value NewRow
                // assigned: with the default seed 0 and step 1, three calls give ids 0, 1 and 2.
                rowOperationRow.ItemArray = new object[] {
                        null,
                        OpCode,
                        Description,
                        WcId,
                        RltOptionFlag,
                        SubFlag,
                        SVendorCode,
                        Remark,
                        OperationInspId,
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
                // The row is added last, so constraint checks and the changing/changed events run
                // once, on a fully filled row.
                this.Rows.Add(rowOperationRow);
                return rowOperationRow;
            }
            
            /// <summary>
            /// Looks up a row by primary key through Rows.Find, which depends on the primary key
            /// that InitClass declares on OperationId. With ids 0, 1 and 2 present,
            /// FindByOperationId(5) returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow FindByOperationId(int OperationId) {
                return ((OperationRow)(this.Rows.Find(new object[] {
                            OperationId})));
            }
            
            /// <summary>
            /// Lets foreach run over the table directly. Items come back as object and are the
            /// OperationRow instances from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The base Clone copies the schema into an instance made by CreateInstance. InitVars
            /// then rebinds that copy's column fields to its own columns, because the copy's fields
            /// would otherwise refer to whatever CreateInstance built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OperationDataTable cln = ((OperationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Makes base operations such as Clone produce an OperationDataTable, not a plain
            /// DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OperationDataTable();
            }
            
            /// <summary>
            /// Rebinds every cached column field by looking it up by name. Deserialization, Clone
            /// and StdOpRefDs.InitVars call it after the columns have been created some other way
            /// than InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // A name missing from Columns yields null, and any OperationRow property using
                // that column then fails when called.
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
            /// Creates all 32 columns in order, then declares the primary key and sets the column
            /// rules and defaults. Only the public constructor runs it. Other paths take their
            /// columns from a schema and rely on InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Every column is created with no expression and element mapping, so each value is
                // written as a child element in XML.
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
                // Ufts stores raw bytes, written as an element of the table's XML.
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
                // Define26 and Define27 hold doubles. Their row getters unbox exactly double, so
                // stored values must keep that type.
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
                // Define36 and Define37 hold DateTime values and can be DBNull, because
                // AllowDBNull is left at its default.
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
                // The true argument makes this unique constraint the table's primary key. That is
                // what FindByOperationId and Rows.Find rely on, and with EnforceConstraints on, it
                // blocks duplicate ids.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("StdOpRefDsKey1", new global::System.Data.DataColumn[] {
                                this.columnOperationId}, true));
                // Auto-increment fills OperationId whenever a row is created. AllowDBNull false
                // and Unique keep it present and distinct, so its row getter has no DBNull guard.
                this.columnOperationId.AutoIncrement = true;
                this.columnOperationId.AllowDBNull = false;
                this.columnOperationId.Unique = true;
                // These defaults apply to rows made by NewOperationRow and not overwritten. The
                // AddOperationRow overload always overwrites them.
                this.columnRltOptionFlag.DefaultValue = ((object)(false));
                this.columnSubFlag.DefaultValue = ((object)(false));
                // Marks Ufts read-only, which the table enforces on its rows' values.
                this.columnUfts.ReadOnly = true;
                this.columnVTid.DefaultValue = ((object)(0));
                // ReportFlag and FeeFlag default to true, unlike the other flags. A new row from
                // NewOperationRow therefore reads true for both until it is changed.
                this.columnReportFlag.DefaultValue = ((object)(true));
                this.columnBFFlag.DefaultValue = ((object)(false));
                // VTid and DeliveryDays below default to 0. Columns without a default start as
                // DBNull, so their getters throw until they are set.
                this.columnFeeFlag.DefaultValue = ((object)(true));
                this.columnPlanSubFlag.DefaultValue = ((object)(false));
                this.columnDeliveryDays.DefaultValue = ((object)(0));
            }
            
            /// <summary>
            /// Returns a detached row that already has an auto-increment OperationId and the column
            /// defaults. It joins the table only when passed to AddOperationRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow NewOperationRow() {
                return ((OperationRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Ensures NewRow and every row the table creates is an OperationRow. The typed indexer
            /// and the casts in the event overrides depend on this.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OperationRow(builder);
            }
            
            /// <summary>
            /// Tells the base table which row class it holds, so the rows it creates are of that
            /// type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OperationRow);
            }
            
            /// <summary>
            /// Raises the untyped RowChanged event first, then the typed event, passing the same
            /// row and action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The typed event is raised only when a handler is attached. With none attached,
                // only the base event fires.
                if ((this.OperationRowChanged != null)) {
                    this.OperationRowChanged(this, new OperationRowChangeEvent(((OperationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same pattern for changes about to happen: base RowChanging handlers run before typed
            /// OperationRowChanging handlers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OperationRowChanging != null)) {
                    this.OperationRowChanging(this, new OperationRowChangeEvent(((OperationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a delete. The row is passed even though its values may no longer be
            /// readable in the current version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OperationRowDeleted != null)) {
                    this.OperationRowDeleted(this, new OperationRowChangeEvent(((OperationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a delete, with the row still intact, after the untyped RowDeleting
            /// handlers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OperationRowDeleting != null)) {
                    this.OperationRowDeleting(this, new OperationRowChangeEvent(((OperationRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from the collection outright rather than marking it deleted, so no
            /// deleted row stays behind to be reported later.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOperationRow(OperationRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Schema provider for the table type when it is serialized on its own. It registers
            /// the whole set's XSD and describes the table's XML as optional inline XML Schema
            /// content followed by one diffgram element, plus two fixed attributes that identify
            /// the namespace and the table class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                StdOpRefDs ds = new StdOpRefDs();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // First wildcard: any number of elements (0 to unbounded) from the XML Schema
                // namespace, validated laxly, which allows an inline schema.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Second wildcard: one required element from the diffgram namespace, the format in
                // which the table's rows and their changes travel.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The namespace attribute is fixed to the set's namespace, which this call reads
                // from a freshly built StdOpRefDs.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                // The tableTypeName attribute is fixed to the typed table's class name.
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "OperationDataTable";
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
            /// Row class whose properties read and write values through the owning table's cached
            /// column fields. It keeps its own reference to that table, taken from Table when the
            /// row is built, so every accessor needs that table's InitVars to have bound the
            /// columns.
            /// </summary>
            private OperationDataTable tableOperation;
            
            /// <summary>
            /// Only NewRowFromBuilder creates rows, so Table is always an OperationDataTable and
            /// this cast holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OperationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOperation = ((OperationDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads the auto-increment key. There is no DBNull guard because the column disallows
            /// DBNull. Assigning a value already used by another row in the table breaks the
            /// primary key and throws.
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
            /// String accessor. A DBNull value fails the string cast, and the InvalidCastException
            /// is rethrown as StrongTypingException. Call IsOpCodeNull first if the column may be
            /// empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpCode {
                get {
                    try {
                        return ((string)(this[this.tableOperation.OpCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message, written in Chinese, states that the OpCode column of the
                        // Operation table is DBNull. The original cast error is kept as the inner
                        // exception.
                        throw new global::System.Data.StrongTypingException("表“Operation”中列“OpCode”的值为 DBNull。", e);
                    }
                }
                // Setters assign through the row indexer, so they fire the table's row events and
                // constraint checks. Setting null rather than DBNull is handled as the row indexer
                // treats null.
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
            /// Int accessor, DBNull-guarded like the strings. A row created with NewOperationRow
            /// and never given a WcId throws here, because the column has no default.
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
            /// Bool accessor. The column defaults to false, so a new row reads false here unless
            /// the value was set to DBNull.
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
            /// Returns the stored byte array, or throws StrongTypingException when the column is
            /// DBNull.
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
            /// The cast unboxes exactly double, so the stored value must be a double. The column's
            /// type keeps it that way for values written through the row.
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
            
            /// <summary>
            /// Int accessor with no column default: DBNull until set, so it throws until assigned.
            /// </summary>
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
            /// DateTime accessor. DBNull becomes StrongTypingException, which is why nullable dates
            /// must be checked with IsDefine36Null first.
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
            /// VTid defaults to 0, so a new row reads 0 here rather than throwing.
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
            /// ReportFlag defaults to true. After SetReportFlagNull the default is not restored,
            /// and this getter throws instead.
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
            
            /// <summary>
            /// FeeFlag also defaults to true, the only other flag besides ReportFlag that does.
            /// </summary>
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
            /// DeliveryDays defaults to 0 for rows made by NewOperationRow. AddOperationRow always
            /// sets it explicitly.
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
            /// Each Is…Null method tests the current value for DBNull through the cached column.
            /// The matching property getter throws exactly when this returns true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpCodeNull() {
                return this.IsNull(this.tableOperation.OpCodeColumn);
            }
            
            /// <summary>
            /// Each Set…Null method writes DBNull.Value through the indexer. It counts as a normal
            /// change, fires row events, and leaves the typed getter throwing until a value is
            /// written again.
            /// </summary>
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
            
            /// <summary>
            /// WcId has no default, so this returns true for a new row from NewOperationRow until
            /// WcId is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tableOperation.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tableOperation.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The flag columns have defaults, so this returns false on a new row unless
            /// SetRltOptionFlagNull was called.
            /// </summary>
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOperationInspIdNull() {
                return this.IsNull(this.tableOperation.OperationInspIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOperationInspIdNull() {
                this[this.tableOperation.OperationInspIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Ufts has no default, so this returns true on a new row until a value is stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableOperation.UftsColumn);
            }
            
            /// <summary>
            /// Writes DBNull to Ufts through the row indexer, which is subject to the column's
            /// read-only rule.
            /// </summary>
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
            
            /// <summary>
            /// Define36 has no default, so a new row starts out null here.
            /// </summary>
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
            
            /// <summary>
            /// ReportFlag starts as true, not DBNull, so this returns false on a new row.
            /// </summary>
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
            
            /// <summary>
            /// DeliveryDays starts at 0, so this returns false unless SetDeliveryDaysNull has been
            /// called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeliveryDaysNull() {
                return this.IsNull(this.tableOperation.DeliveryDaysColumn);
            }
            
            /// <summary>
            /// Clears DeliveryDays to DBNull. The column default of 0 applies only when a row is
            /// created, not after this call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeliveryDaysNull() {
                this[this.tableOperation.DeliveryDaysColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OperationRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row that triggered the event, typed so that handlers can use OperationRow
            /// properties without casting.
            /// </summary>
            private OperationRow eventRow;

            /// <summary>
            /// What happened to the row: Add, Change, Delete and so on, passed through from the
            /// base event arguments.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Built by the four OnRow… overrides for each typed event, from e.Row cast to
            /// OperationRow and the base event's action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRowChangeEvent(OperationRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Same row object that is in the table, so property changes a handler makes show up in
            /// the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OperationRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Lets handlers tell apart the cases that share a single typed event, such as a new
            /// row versus an edited one.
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
