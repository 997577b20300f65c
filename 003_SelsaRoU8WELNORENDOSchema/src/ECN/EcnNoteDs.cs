/*
 * Holds an in-memory, strongly typed model of two related tables: header rows in EcnNote and
 * detail rows in EcnNoteDetail, linked by a NoteId foreign key that cascades key changes and
 * deletes from header to detail. EcnNoteDs builds both tables in InitClass and caches them in
 * fields. Each table class builds its own columns and caches those too. The InitVars methods
 * re-bind all these caches by name after cloning, deserialization, XML reading or a table removal.
 * Row classes read and write cells through the cached columns and turn DBNull reads into
 * StrongTypingException, while each table re-raises the DataTable row events as typed events
 * carrying the typed row.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.ECN {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using System.Xml;
    using System.Runtime.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("EcnNoteDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class EcnNoteDs : DataSet {
        /// <summary>
        /// Cached reference to the header table, set by InitClass or InitVars and returned by the
        /// EcnNote property. It becomes null whenever InitVars runs while no table named EcnNote is
        /// in Tables, for example after that table has been removed.
        /// </summary>
        private EcnNoteDataTable tableEcnNote;
        /// <summary>
        /// Cached reference to the detail table, kept in step with Tables by the same InitVars
        /// lookups; null once no table named EcnNoteDetail is present.
        /// </summary>
        private EcnNoteDetailDataTable tableEcnNoteDetail;

        /// <summary>
        /// Backing store for the overridden SchemaSerializationMode property. InitClass sets it to
        /// IncludeSchema again and Clone copies it to the new set, so a fresh or cloned set starts
        /// out writing its schema along with its data.
        /// </summary>
        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public EcnNoteDs() {
            // BeginInit and EndInit bracket the schema construction so the tables, columns and
            // foreign key built by InitClass are set up as one initialization.
            this.BeginInit();
            this.InitClass();
            // One handler watches both the Tables and the Relations collections. It only reacts to
            // removals, re-binding the cached table fields so they never point at a table that has
            // left the set.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. The third base argument is false, so the base does not
        /// build the schema itself; this constructor decides how the schema is restored, based on
        /// the format found in info.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected EcnNoteDs(SerializationInfo info, StreamingContext context) : 
                base(info, context, false) {
            // Binary format: only the set's table fields are bound and the removal handler is
            // hooked. InitVars(false) skips the per-table column pass, which each table's own
            // serialization constructor already performs through its InitVars call.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // For the XML format the schema travels as a string under the key XmlSchema, and the
            // rows are read from info afterwards by GetSerializationData.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is first read into an untyped DataSet. Each known
            // table is then re-created as its typed class before schema and data are merged in, so
            // the rows end up as EcnNoteRow and EcnNoteDetailRow rather than plain DataRow.
            if ((this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
                // Only tables named EcnNote and EcnNoteDetail are wrapped. The DataTable-taking
                // constructor copies table-level settings but creates no columns; the columns
                // arrive through the Merge call below.
                if ((ds.Tables["EcnNote"] != null)) {
                    base.Tables.Add(new EcnNoteDataTable(ds.Tables["EcnNote"]));
                }
                if ((ds.Tables["EcnNoteDetail"] != null)) {
                    base.Tables.Add(new EcnNoteDetailDataTable(ds.Tables["EcnNoteDetail"]));
                }
                // Set-level properties are copied from the schema that was read, not from
                // InitClass, because InitClass does not run on this path.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add copies the columns and constraints of the
                // schema-only set into the typed tables just added, and adds any other tables the
                // schema holds.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                // Binds the table fields and each table's column fields to the objects Merge
                // created. Without this step the typed properties would return null and every row
                // accessor would fail.
                this.InitVars();
            }
            else {
                // Any other mode reads the schema string straight into this set, skipping the step
                // that re-creates typed tables.
                this.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(strSchema)));
            }
            // Reads the serialized rows into the tables built above, so it has to run after the
            // schema is in place.
            this.GetSerializationData(info, context);
            // Hooks the same removal handler as the public constructor, so later removals of
            // tables or relations also re-bind the cached fields.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Typed access to the header table. It is hidden from property browsers and returns
        /// whatever the cached field holds, which is null after the table has been removed from
        /// Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Browsable(false)]
        public EcnNoteDataTable EcnNote {
            get {
                return this.tableEcnNote;
            }
        }

        /// <summary>
        /// Typed access to the detail table. It follows the same rules as EcnNote: the cached field
        /// is returned as is, and it is null once the table has been removed.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Browsable(false)]
        public EcnNoteDetailDataTable EcnNoteDetail {
            get {
                return this.tableEcnNoteDetail;
            }
        }

        /// <summary>
        /// Overrides the base property so the value lives in _schemaSerializationMode. The
        /// attributes make it visible and editable in the designer, unlike the table properties
        /// above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        /// <summary>
        /// Re-exposes the base collection only to hide it from designer serialization; it returns
        /// the same DataTableCollection object as base.Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same as Tables: it returns base.Relations unchanged and only hides the collection from
        /// designer serialization. InitClass adds no relations, so the collection starts out empty.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Rebuilds the typed schema on this instance inside BeginInit/EndInit. Unlike the public
        /// constructor, it does not attach SchemaChanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Clone gives a set with the same schema and no rows. InitVars binds the clone's cached
        /// fields to the clone's own tables and columns. The mode is copied by hand because it
        /// lives in a field of this class.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override DataSet Clone() {
            EcnNoteDs cln = ((EcnNoteDs)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing the Tables collection; the
        /// typed tables are rebuilt in code by InitClass instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing the Relations collection, for
        /// the same reason as ShouldSerializeTables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// IXmlSerializable read path. The mode found in the reader picks between re-creating typed
        /// tables from an embedded schema and reading straight into the existing typed tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema)) {
                // Reset clears every table, relation and row, so nothing from InitClass survives.
                // The typed tables are then rebuilt entirely from what the reader supplies.
                this.Reset();
                DataSet ds = new DataSet();
                // ReadXml on an untyped set takes in the embedded schema and the rows together.
                ds.ReadXml(reader);
                // As in the deserialization constructor, only the two known table names are
                // wrapped in their typed classes, with settings copied and columns left to Merge.
                if ((ds.Tables["EcnNote"] != null)) {
                    base.Tables.Add(new EcnNoteDataTable(ds.Tables["EcnNote"]));
                }
                if ((ds.Tables["EcnNoteDetail"] != null)) {
                    base.Tables.Add(new EcnNoteDetailDataTable(ds.Tables["EcnNoteDetail"]));
                }
                // The set-level names, namespace, locale and constraint switch come from the XML
                // that was read, replacing the values InitClass would have set.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Here Merge brings over both the columns and the rows read from the reader, and
                // puts them into the typed tables added just above.
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                // Re-binds the fields to the tables and columns Merge produced.
                this.InitVars();
            }
            else {
                // Without an embedded schema, rows go into the existing typed tables, whose
                // columns were built by InitClass. InitVars then re-binds, in case ReadXml added
                // or replaced tables.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Serializes the set's schema and parses it back as an XmlSchema object. The static schema
        /// provider methods in this class use it to put the full schema into an XmlSchemaSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8 and leave out the encoding
            // declaration.
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            // Rewinds the stream so XmlSchema.Read starts at the first byte; left at the end, the
            // reader would find no content.
            stream.Position = 0;
            // A null validation handler makes schema errors surface as exceptions instead of being
            // passed to a callback.
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // Looks the table up by name. A missing table leaves the field null, and a table of
            // that name that is not an EcnNoteDataTable makes the cast throw InvalidCastException.
            this.tableEcnNote = ((EcnNoteDataTable)(base.Tables["EcnNote"]));
            // initTable is false only on the binary deserialization path, where the tables have
            // already bound their own columns.
            if ((initTable == true)) {
                if ((this.tableEcnNote != null)) {
                    this.tableEcnNote.InitVars();
                }
            }
            // Same lookup for the detail table. When the header table is missing, this one is
            // still looked up on its own.
            this.tableEcnNoteDetail = ((EcnNoteDetailDataTable)(base.Tables["EcnNoteDetail"]));
            if ((initTable == true)) {
                if ((this.tableEcnNoteDetail != null)) {
                    this.tableEcnNoteDetail.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // These set-level values name the root element and its namespace when the set is
            // written to or read from XML.
            this.DataSetName = "EcnNoteDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/EcnNoteDs.xsd";
            // The locale is fixed to en-US, so string comparisons, sorting and filtering in both
            // tables follow that culture instead of the machine's.
            this.Locale = new System.Globalization.CultureInfo("en-US");
            // With constraints enforced, the primary keys and the foreign key are checked as rows
            // change. For example, adding a detail row whose NoteId matches no header row throws.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableEcnNote = new EcnNoteDataTable();
            base.Tables.Add(this.tableEcnNote);
            this.tableEcnNoteDetail = new EcnNoteDetailDataTable();
            base.Tables.Add(this.tableEcnNoteDetail);
            ForeignKeyConstraint fkc;
            // Links EcnNote.NoteId as parent to EcnNoteDetail.NoteId as child. No DataRelation is
            // created here, so rows get no parent or child navigation methods.
            fkc = new ForeignKeyConstraint("EcnNoteEcnNoteDetail", new DataColumn[] {
                        this.tableEcnNote.NoteIdColumn}, new DataColumn[] {
                        this.tableEcnNoteDetail.NoteIdColumn});
            // The constraint is added to the child table, and its rules are set right after the
            // add.
            this.tableEcnNoteDetail.Constraints.Add(fkc);
            // AcceptRejectRule.None: calling AcceptChanges or RejectChanges on a header row does
            // not cascade to its detail rows.
            fkc.AcceptRejectRule = System.Data.AcceptRejectRule.None;
            // Deleting a header row also deletes every detail row with the same NoteId. For
            // example, deleting note 5 removes details 11 and 12 if both carry NoteId 5.
            fkc.DeleteRule = System.Data.Rule.Cascade;
            // Changing a header's NoteId from 5 to 9 rewrites NoteId to 9 on each of its detail
            // rows, so the link survives key edits.
            fkc.UpdateRule = System.Data.Rule.Cascade;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing the EcnNote property's
        /// contents, which InitClass rebuilds.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeEcnNote() {
            return false;
        }
        
        /// <summary>
        /// Returning false keeps the designer from writing the EcnNoteDetail property's contents,
        /// as with EcnNote.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeEcnNoteDetail() {
            return false;
        }
        
        /// <summary>
        /// Handler for both the Tables and the Relations collection events, attached by both
        /// constructors after the schema exists.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            // Only removals are handled; the cached fields are re-read, so a removed table's field
            // becomes null. Additions and refreshes leave the fields as they are.
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Schema provider named in the class's XmlSchemaProviderAttribute. It builds a throwaway
        /// EcnNoteDs, adds its full schema to xs, and returns a type whose only content is a
        /// wildcard element in the set's namespace.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            EcnNoteDs ds = new EcnNoteDs();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            // The full schema, with both tables and their constraints, is added to the caller's
            // schema set so the wildcard below can resolve against it.
            xs.Add(ds.GetSchemaSerializable());
            XmlSchemaAny any = new XmlSchemaAny();
            // The wildcard accepts any element from the namespace InitClass assigned, which is
            // where the set's own elements live.
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>
        /// Signature of the four detail-table row events; the argument carries the typed detail row
        /// and the DataRowAction that caused the event.
        /// </summary>
        public delegate void EcnNoteDetailRowChangeEventHandler(object sender, EcnNoteDetailRowChangeEvent e);
        
        /// <summary>
        /// Signature of the four header-table row events; the argument carries the typed header row
        /// and its DataRowAction.
        /// </summary>
        public delegate void EcnNoteRowChangeEventHandler(object sender, EcnNoteRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EcnNoteDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column: Int32, auto-incrementing, non-null and unique. FindByNoteId and the
            /// set's foreign key both depend on it.
            /// </summary>
            private DataColumn columnNoteId;
            
            /// <summary>
            /// Nullable Int32 column; the typed getter throws StrongTypingException while the cell
            /// is DBNull.
            /// </summary>
            private DataColumn columnApplyId;
            
            /// <summary>
            /// Nullable Int32 column with no default, so it starts as DBNull on a new row.
            /// </summary>
            private DataColumn columnApplyDId;
            
            /// <summary>
            /// Nullable string column; a DBNull cell still makes the typed getter throw rather than
            /// return null.
            /// </summary>
            private DataColumn columnDocCode;
            
            /// <summary>
            /// DateTime column with no default, so a row from NewEcnNoteRow holds DBNull here until
            /// it is assigned.
            /// </summary>
            private DataColumn columnDocDate;
            
            /// <summary>
            /// Nullable string column, read and written through EcnNoteRow.EmplCode.
            /// </summary>
            private DataColumn columnEmplCode;
            
            /// <summary>
            /// Nullable string column, read and written through EcnNoteRow.DeptCode.
            /// </summary>
            private DataColumn columnDeptCode;

            /// <summary>
            /// DateTime column with no default value.
            /// </summary>
            private DataColumn columnCreateDate;
            
            /// <summary>
            /// Nullable string column with no default value.
            /// </summary>
            private DataColumn columnCreateUser;
            
            /// <summary>
            /// DateTime column with no default value.
            /// </summary>
            private DataColumn columnModifyDate;
            
            /// <summary>
            /// Nullable string column with no default value.
            /// </summary>
            private DataColumn columnModifyUser;
            
            /// <summary>
            /// Int32 column whose default is 0. Apart from the auto-increment key, it is the only
            /// column in this table that starts with a value.
            /// </summary>
            private DataColumn columnUpdCount;
            
            /// <summary>
            /// byte[] column marked ReadOnly in InitClass; the typed row still exposes a setter and
            /// SetUftsNull.
            /// </summary>
            private DataColumn columnUfts;
            
            /// <summary>
            /// Define1 to Define16 are extra columns. Most are strings; Define4 and Define6 are
            /// DateTime, Define5 and Define15 are Int32, and Define7 and Define16 are Double.
            /// </summary>
            private DataColumn columnDefine1;
            
            private DataColumn columnDefine2;
            
            private DataColumn columnDefine3;
            
            private DataColumn columnDefine4;
            
            /// <summary>
            /// Define5 is the first Int32 among the extra columns, so the AddEcnNoteRow overload
            /// cannot leave it DBNull.
            /// </summary>
            private DataColumn columnDefine5;
            
            private DataColumn columnDefine6;
            
            private DataColumn columnDefine7;
            
            /// <summary>
            /// Define8 through Define14 are all nullable strings.
            /// </summary>
            private DataColumn columnDefine8;
            
            private DataColumn columnDefine9;
            
            private DataColumn columnDefine10;
            
            private DataColumn columnDefine11;
            
            private DataColumn columnDefine12;
            
            private DataColumn columnDefine13;
            
            private DataColumn columnDefine14;
            
            /// <summary>
            /// Define15 is Int32 and Define16 is Double; neither has a default.
            /// </summary>
            private DataColumn columnDefine15;
            
            private DataColumn columnDefine16;
            
            /// <summary>
            /// Nullable Int32 column with no default value.
            /// </summary>
            private DataColumn columnVTid;
            
            /// <summary>
            /// CreateTime and ModifyTime are DateTime columns kept apart from CreateDate and
            /// ModifyDate; neither has a default.
            /// </summary>
            private DataColumn columnCreateTime;
            
            private DataColumn columnModifyTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteDataTable() {
                this.TableName = "EcnNote";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EcnNoteDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by culture name, so two different CultureInfo objects for
                // the same culture count as equal and the table keeps inheriting the set's locale.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, unlike the three
                // inherited settings above.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EcnNoteDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column accessors return the fields cached by InitClass or InitVars. Each returns
            /// null if its column name is missing from Columns when InitVars last ran.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NoteIdColumn {
                get {
                    return this.columnNoteId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ApplyIdColumn {
                get {
                    return this.columnApplyId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ApplyDIdColumn {
                get {
                    return this.columnApplyDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DocCodeColumn {
                get {
                    return this.columnDocCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DocDateColumn {
                get {
                    return this.columnDocDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn EmplCodeColumn {
                get {
                    return this.columnEmplCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DeptCodeColumn {
                get {
                    return this.columnDeptCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CreateUserColumn {
                get {
                    return this.columnCreateUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ModifyDateColumn {
                get {
                    return this.columnModifyDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ModifyUserColumn {
                get {
                    return this.columnModifyUser;
                }
            }
            
            /// <summary>
            /// Used by EcnNoteRow.UpdCount; the column behind it is the one carrying the 0 default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn UpdCountColumn {
                get {
                    return this.columnUpdCount;
                }
            }
            
            /// <summary>
            /// Returns the ReadOnly byte[] column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            /// <summary>
            /// Define1Column through Define16Column return the extra columns in the same order
            /// InitClass adds them.
            /// </summary>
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Define16Column {
                get {
                    return this.columnDefine16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CreateTimeColumn {
                get {
                    return this.columnCreateTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ModifyTimeColumn {
                get {
                    return this.columnModifyTime;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows in the Deleted state that have not yet
            /// been accepted; hidden from property browsers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Position-based access cast to EcnNoteRow; an out-of-range index throws from Rows.
            /// The cast holds because this table creates its rows through NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteRow this[int index] {
                get {
                    return ((EcnNoteRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of the DataTable row events, raised by the On... overrides below
            /// after the base events.
            /// </summary>
            public event EcnNoteRowChangeEventHandler EcnNoteRowChanging;
            
            public event EcnNoteRowChangeEventHandler EcnNoteRowChanged;
            
            public event EcnNoteRowChangeEventHandler EcnNoteRowDeleting;
            
            public event EcnNoteRowChangeEventHandler EcnNoteRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEcnNoteRow(EcnNoteRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteRow AddEcnNoteRow(int ApplyId, int ApplyDId, string DocCode, System.DateTime DocDate, string EmplCode, string DeptCode, System.DateTime CreateDate, string CreateUser, System.DateTime ModifyDate, string ModifyUser, int UpdCount, byte[] Ufts, string Define1, string Define2, string Define3, System.DateTime Define4, int Define5, System.DateTime Define6, double Define7, string Define8, string Define9, string Define10, string Define11, string Define12, string Define13, string Define14, int Define15, double Define16, int VTid, System.DateTime CreateTime, System.DateTime ModifyTime) {
                EcnNoteRow rowEcnNoteRow = ((EcnNoteRow)(this.NewRow()));
                // Slot 0 is null so NoteId keeps the auto-increment value the row already has. On
                // a fresh table the first call yields NoteId 0 and the next yields 1.
                object[] columnValuesArray = new object[] {
                        null,
                        ApplyId,
                        ApplyDId,
                        DocCode,
                        DocDate,
                        EmplCode,
                        DeptCode,
                        CreateDate,
                        CreateUser,
                        ModifyDate,
                        ModifyUser,
                        UpdCount,
                        Ufts,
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
                        Define16,
                        VTid,
                        CreateTime,
                        ModifyTime};
                // Assigning ItemArray sets every cell at once; it throws if a value cannot be
                // converted to its column's type.
                rowEcnNoteRow.ItemArray = columnValuesArray;
                // Adding checks the primary key and any applicable constraint, then raises the
                // changing and changed events, typed ones included.
                this.Rows.Add(rowEcnNoteRow);
                return rowEcnNoteRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteRow FindByNoteId(int NoteId) {
                return ((EcnNoteRow)(this.Rows.Find(new object[] {
                            NoteId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                System.Collections.IEnumerator returnValue = this.Rows.GetEnumerator();
                return returnValue;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                EcnNoteDataTable cln = ((EcnNoteDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new EcnNoteDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnNoteId = base.Columns["NoteId"];
                this.columnApplyId = base.Columns["ApplyId"];
                this.columnApplyDId = base.Columns["ApplyDId"];
                this.columnDocCode = base.Columns["DocCode"];
                this.columnDocDate = base.Columns["DocDate"];
                this.columnEmplCode = base.Columns["EmplCode"];
                this.columnDeptCode = base.Columns["DeptCode"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnModifyDate = base.Columns["ModifyDate"];
                this.columnModifyUser = base.Columns["ModifyUser"];
                this.columnUpdCount = base.Columns["UpdCount"];
                this.columnUfts = base.Columns["Ufts"];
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
                this.columnVTid = base.Columns["VTid"];
                this.columnCreateTime = base.Columns["CreateTime"];
                this.columnModifyTime = base.Columns["ModifyTime"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column maps to an XML element and has no expression; only its name and CLR
                // type are fixed here.
                this.columnNoteId = new DataColumn("NoteId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoteId);
                this.columnApplyId = new DataColumn("ApplyId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyId);
                this.columnApplyDId = new DataColumn("ApplyDId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyDId);
                this.columnDocCode = new DataColumn("DocCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocCode);
                this.columnDocDate = new DataColumn("DocDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocDate);
                this.columnEmplCode = new DataColumn("EmplCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmplCode);
                this.columnDeptCode = new DataColumn("DeptCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeptCode);
                this.columnCreateDate = new DataColumn("CreateDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateDate);
                this.columnCreateUser = new DataColumn("CreateUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateUser);
                this.columnModifyDate = new DataColumn("ModifyDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyDate);
                this.columnModifyUser = new DataColumn("ModifyUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyUser);
                this.columnUpdCount = new DataColumn("UpdCount", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdCount);
                // Ufts is typed as byte[], the only binary column in this table.
                this.columnUfts = new DataColumn("Ufts", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnDefine1 = new DataColumn("Define1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine1);
                this.columnDefine2 = new DataColumn("Define2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine2);
                this.columnDefine3 = new DataColumn("Define3", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine3);
                this.columnDefine4 = new DataColumn("Define4", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine4);
                this.columnDefine5 = new DataColumn("Define5", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine5);
                this.columnDefine6 = new DataColumn("Define6", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine6);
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
                this.columnDefine15 = new DataColumn("Define15", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine15);
                this.columnDefine16 = new DataColumn("Define16", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine16);
                this.columnVTid = new DataColumn("VTid", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnCreateTime = new DataColumn("CreateTime", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new DataColumn("ModifyTime", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                // The true argument makes this unique constraint the table's primary key, which
                // Rows.Find and the set's foreign key depend on.
                this.Constraints.Add(new UniqueConstraint("EcnReasonDsKey1", new DataColumn[] {
                                this.columnNoteId}, true));
                // AutoIncrement keeps DataColumn's default seed of 0 and step of 1, so new rows
                // get NoteId 0, 1, 2 and so on.
                this.columnNoteId.AutoIncrement = true;
                this.columnNoteId.AllowDBNull = false;
                this.columnNoteId.Unique = true;
                // UpdCount starts at 0 on every new row, so reading it right after NewEcnNoteRow
                // does not throw.
                this.columnUpdCount.DefaultValue = ((object)(0));
                // Ufts is the only read-only column in this table.
                this.columnUfts.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteRow NewEcnNoteRow() {
                return ((EcnNoteRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new EcnNoteRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EcnNoteRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EcnNoteRowChanged != null)) {
                    this.EcnNoteRowChanged(this, new EcnNoteRowChangeEvent(((EcnNoteRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EcnNoteRowChanging != null)) {
                    this.EcnNoteRowChanging(this, new EcnNoteRowChangeEvent(((EcnNoteRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EcnNoteRowDeleted != null)) {
                    this.EcnNoteRowDeleted(this, new EcnNoteRowChangeEvent(((EcnNoteRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EcnNoteRowDeleting != null)) {
                    this.EcnNoteRowDeleting(this, new EcnNoteRowChangeEvent(((EcnNoteRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEcnNoteRow(EcnNoteRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                // A throwaway EcnNoteDs is built only to obtain its schema and namespace.
                EcnNoteDs ds = new EcnNoteDs();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MinOccurs 0 with MaxOccurs decimal.MaxValue allows zero to unbounded elements
                // from the XML Schema namespace.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                // Lax processing validates an element when a declaration for it is known and skips
                // it otherwise.
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // One diffgram element is required after the schema elements; MaxOccurs keeps its
                // default of one.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Fixed to the set's namespace, so the attribute value must match what InitClass
                // assigns.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // Fixed to the name of this table class.
                attribute2.FixedValue = "EcnNoteDataTable";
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
        public class EcnNoteDetailDataTable : DataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column of the detail table: Int32, auto-incrementing, non-null and unique;
            /// FindByNoteDId looks rows up by it.
            /// </summary>
            private DataColumn columnNoteDId;
            
            /// <summary>
            /// Child side of the foreign key to EcnNote.NoteId. While constraints are enforced, any
            /// value set here must match an existing header row's NoteId.
            /// </summary>
            private DataColumn columnNoteId;
            
            /// <summary>
            /// Nullable Int32 column with no default value.
            /// </summary>
            private DataColumn columnSortSeq;
            
            /// <summary>
            /// Nullable string column with no default value.
            /// </summary>
            private DataColumn columnRemark;
            
            /// <summary>
            /// byte[] column marked ReadOnly in InitClass, like its counterpart in the header
            /// table.
            /// </summary>
            private DataColumn columnUfts;
            
            /// <summary>
            /// Define22 to Define37 are extra columns: Define22 to Define25 and Define28 to
            /// Define33 are strings, Define26 and Define27 are Double, Define34 and Define35 are
            /// Int32, and Define36 and Define37 are DateTime.
            /// </summary>
            private DataColumn columnDefine22;
            
            private DataColumn columnDefine23;
            
            private DataColumn columnDefine24;
            
            private DataColumn columnDefine25;

            /// <summary>
            /// Define26 and Define27 are the Double columns of this table.
            /// </summary>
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
            
            /// <summary>
            /// Define37 is the last column, so its value takes the final ItemArray slot in
            /// AddEcnNoteDetailRow.
            /// </summary>
            private DataColumn columnDefine37;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteDetailDataTable() {
                this.TableName = "EcnNoteDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EcnNoteDetailDataTable(DataTable table) {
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
            protected EcnNoteDetailDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Column accessors return the cached fields, or null when the named column was missing
            /// at the last InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NoteDIdColumn {
                get {
                    return this.columnNoteDId;
                }
            }
            
            /// <summary>
            /// This column is the one InitClass of EcnNoteDs passes as the child column of the
            /// foreign key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NoteIdColumn {
                get {
                    return this.columnNoteId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            /// <summary>
            /// Define22Column through Define37Column return the extra columns in InitClass order.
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
            /// Counts all entries in Rows, deleted-but-unaccepted rows included.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Position-based access cast to EcnNoteDetailRow; an out-of-range index throws from
            /// Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteDetailRow this[int index] {
                get {
                    return ((EcnNoteDetailRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed detail-row events, raised by the On... overrides after the matching base
            /// DataTable events.
            /// </summary>
            public event EcnNoteDetailRowChangeEventHandler EcnNoteDetailRowChanging;
            
            public event EcnNoteDetailRowChangeEventHandler EcnNoteDetailRowChanged;
            
            public event EcnNoteDetailRowChangeEventHandler EcnNoteDetailRowDeleting;
            
            public event EcnNoteDetailRowChangeEventHandler EcnNoteDetailRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEcnNoteDetailRow(EcnNoteDetailRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteDetailRow AddEcnNoteDetailRow(int NoteId, int SortSeq, string Remark, byte[] Ufts, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37) {
                EcnNoteDetailRow rowEcnNoteDetailRow = ((EcnNoteDetailRow)(this.NewRow()));
                // Slot 0 is null so NoteDId keeps its auto-increment value: 0 for the first row of
                // a fresh table, then 1, 2 and so on.
                object[] columnValuesArray = new object[] {
                        null,
                        NoteId,
                        SortSeq,
                        Remark,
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
                        Define37};
                // Setting ItemArray converts every value to its column type and throws on the
                // first value that cannot be converted.
                rowEcnNoteDetailRow.ItemArray = columnValuesArray;
                // The add runs the primary key and foreign key checks before the row becomes part
                // of the table.
                this.Rows.Add(rowEcnNoteDetailRow);
                return rowEcnNoteDetailRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteDetailRow FindByNoteDId(int NoteDId) {
                return ((EcnNoteDetailRow)(this.Rows.Find(new object[] {
                            NoteDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                System.Collections.IEnumerator returnValue = this.Rows.GetEnumerator();
                return returnValue;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                EcnNoteDetailDataTable cln = ((EcnNoteDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new EcnNoteDetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnNoteDId = base.Columns["NoteDId"];
                this.columnNoteId = base.Columns["NoteId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnRemark = base.Columns["Remark"];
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
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnNoteDId = new DataColumn("NoteDId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoteDId);
                this.columnNoteId = new DataColumn("NoteId", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoteId);
                this.columnSortSeq = new DataColumn("SortSeq", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnRemark = new DataColumn("Remark", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnUfts = new DataColumn("Ufts", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnDefine22 = new DataColumn("Define22", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new DataColumn("Define23", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new DataColumn("Define24", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new DataColumn("Define25", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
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
                this.columnDefine36 = new DataColumn("Define36", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new DataColumn("Define37", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                // The true argument makes NoteDId the primary key used by Rows.Find.
                this.Constraints.Add(new UniqueConstraint("EcnReasonDsKey2", new DataColumn[] {
                                this.columnNoteDId}, true));
                // Default seed 0 and step 1 apply, so new detail rows get NoteDId 0, 1, 2 and so
                // on.
                this.columnNoteDId.AutoIncrement = true;
                this.columnNoteDId.AllowDBNull = false;
                this.columnNoteDId.Unique = true;
                // Ufts is read-only; no column in this table has a default value, so every cell
                // except NoteDId starts as DBNull.
                this.columnUfts.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteDetailRow NewEcnNoteDetailRow() {
                return ((EcnNoteDetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new EcnNoteDetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EcnNoteDetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EcnNoteDetailRowChanged != null)) {
                    this.EcnNoteDetailRowChanged(this, new EcnNoteDetailRowChangeEvent(((EcnNoteDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EcnNoteDetailRowChanging != null)) {
                    this.EcnNoteDetailRowChanging(this, new EcnNoteDetailRowChangeEvent(((EcnNoteDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EcnNoteDetailRowDeleted != null)) {
                    this.EcnNoteDetailRowDeleted(this, new EcnNoteDetailRowChangeEvent(((EcnNoteDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EcnNoteDetailRowDeleting != null)) {
                    this.EcnNoteDetailRowDeleting(this, new EcnNoteDetailRowChangeEvent(((EcnNoteDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEcnNoteDetailRow(EcnNoteDetailRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                EcnNoteDs ds = new EcnNoteDs();
                xs.Add(ds.GetSchemaSerializable());
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // Zero to unbounded inline schema elements may come first, processed laxly.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // One diffgram element is required, with MaxOccurs left at its default.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "EcnNoteDetailDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EcnNoteRow : DataRow {
            
            /// <summary>
            /// Owning table, cast once in the constructor so each accessor reaches the cached
            /// column fields without casting again.
            /// </summary>
            private EcnNoteDataTable tableEcnNote;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EcnNoteRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableEcnNote = ((EcnNoteDataTable)(this.Table));
            }
            
            /// <summary>
            /// Read without a DBNull guard because the column disallows DBNull and is filled by
            /// auto-increment. Assigning a new value cascades to the matching detail rows through
            /// the foreign key's update rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NoteId {
                get {
                    return ((int)(this[this.tableEcnNote.NoteIdColumn]));
                }
                set {
                    this[this.tableEcnNote.NoteIdColumn] = value;
                }
            }
            
            /// <summary>
            /// A DBNull cell makes the int cast throw InvalidCastException, which is rethrown as
            /// StrongTypingException with the original kept as the inner exception. Call
            /// IsApplyIdNull first to avoid it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApplyId {
                get {
                    try {
                        return ((int)(this[this.tableEcnNote.ApplyIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        // The message names the table and the column and states that the value is
                        // DBNull.
                        throw new StrongTypingException("表“EcnNote”中列“ApplyId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.ApplyIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Same pattern as ApplyId: the value must be checked with IsApplyDIdNull before
            /// reading when it may be DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ApplyDId {
                get {
                    try {
                        return ((int)(this[this.tableEcnNote.ApplyDIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“ApplyDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.ApplyDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Even string columns throw on DBNull instead of returning null, because DBNull cannot
            /// be cast to string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DocCode {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.DocCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“DocCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.DocCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// A row from NewEcnNoteRow holds DBNull here, so reading before assigning throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DocDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNote.DocDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“DocDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.DocDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Throws on DBNull like the other string accessors; the setter stores the value as
            /// given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmplCode {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.EmplCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“EmplCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.EmplCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Throws on DBNull; test with IsDeptCodeNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeptCode {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.DeptCodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“DeptCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.DeptCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime getter with the usual DBNull guard; the column has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNote.CreateDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.CreateDateColumn] = value;
                }
            }
            
            /// <summary>
            /// String getter that throws on DBNull; the setter stores null strings as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.CreateUserColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.CreateUserColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime getter; a cell left unset throws when read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNote.ModifyDateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.ModifyDateColumn] = value;
                }
            }
            
            /// <summary>
            /// String getter with the DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.ModifyUserColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.ModifyUserColumn] = value;
                }
            }
            
            /// <summary>
            /// Unlike most getters, this one succeeds on a new row because the 0 default is in
            /// place; it throws only after SetUpdCountNull or when loaded data held DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tableEcnNote.UpdCountColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.UpdCountColumn] = value;
                }
            }
            
            /// <summary>
            /// The setter writes into a ReadOnly column. For a row that already belongs to the
            /// table, DataRow refuses the change with ReadOnlyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableEcnNote.UftsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// Define1 to Define3 are string cells with the same DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define1Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define2Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define3Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define3Column] = value;
                }
            }
            
            /// <summary>
            /// Define4 is DateTime; reading it while DBNull throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNote.Define4Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define4Column] = value;
                }
            }
            
            /// <summary>
            /// Define5 is Int32 and has no default, so a new row throws here until a value is
            /// assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tableEcnNote.Define5Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define5Column] = value;
                }
            }
            
            /// <summary>
            /// Define6 is DateTime, with the usual guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNote.Define6Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define6Column] = value;
                }
            }
            
            /// <summary>
            /// Define7 is Double; DBNull cannot be unboxed to double, hence the wrapped exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tableEcnNote.Define7Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define7Column] = value;
                }
            }
            
            /// <summary>
            /// Define8 to Define14 are string cells that share the same throwing getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define8Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define9Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define10Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define11Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define12Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define13Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNote.Define14Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define14Column] = value;
                }
            }
            
            /// <summary>
            /// Define15 is Int32; test IsDefine15Null before reading a possibly empty cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tableEcnNote.Define15Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define15Column] = value;
                }
            }
            
            /// <summary>
            /// Define16 is Double with the same guard as Define7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tableEcnNote.Define16Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.Define16Column] = value;
                }
            }
            
            /// <summary>
            /// Int32 getter that throws while the cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tableEcnNote.VTidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime getter; the column is separate from CreateDate and has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNote.CreateTimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.CreateTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime getter with the DBNull guard, like CreateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNote.ModifyTimeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNote”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNote.ModifyTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Each Is...Null method pairs with a throwing getter; check it before reading a
            /// nullable column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplyIdNull() {
                return this.IsNull(this.tableEcnNote.ApplyIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull; afterwards IsApplyIdNull returns true and the ApplyId getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplyIdNull() {
                this[this.tableEcnNote.ApplyIdColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsApplyDIdNull() {
                return this.IsNull(this.tableEcnNote.ApplyDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetApplyDIdNull() {
                this[this.tableEcnNote.ApplyDIdColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocCodeNull() {
                return this.IsNull(this.tableEcnNote.DocCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocCodeNull() {
                this[this.tableEcnNote.DocCodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true on a new row, since the column has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocDateNull() {
                return this.IsNull(this.tableEcnNote.DocDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocDateNull() {
                this[this.tableEcnNote.DocDateColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmplCodeNull() {
                return this.IsNull(this.tableEcnNote.EmplCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmplCodeNull() {
                this[this.tableEcnNote.EmplCodeColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeptCodeNull() {
                return this.IsNull(this.tableEcnNote.DeptCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeptCodeNull() {
                this[this.tableEcnNote.DeptCodeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true until CreateDate has been given a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tableEcnNote.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tableEcnNote.CreateDateColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tableEcnNote.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tableEcnNote.CreateUserColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tableEcnNote.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tableEcnNote.ModifyDateColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableEcnNote.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableEcnNote.ModifyUserColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns false on a new row because of the 0 default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tableEcnNote.UpdCountColumn);
            }
            
            /// <summary>
            /// Replaces the default 0 with DBNull, after which the UpdCount getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tableEcnNote.UpdCountColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableEcnNote.UftsColumn);
            }
            
            /// <summary>
            /// Also writes into the ReadOnly column, so it is subject to the same ReadOnly check as
            /// the Ufts setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableEcnNote.UftsColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableEcnNote.Define1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tableEcnNote.Define1Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableEcnNote.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableEcnNote.Define2Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tableEcnNote.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableEcnNote.Define3Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define4 starts as DBNull, so this returns true on a new row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tableEcnNote.Define4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tableEcnNote.Define4Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tableEcnNote.Define5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableEcnNote.Define5Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tableEcnNote.Define6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableEcnNote.Define6Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tableEcnNote.Define7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableEcnNote.Define7Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableEcnNote.Define8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tableEcnNote.Define8Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableEcnNote.Define9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableEcnNote.Define9Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableEcnNote.Define10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tableEcnNote.Define10Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableEcnNote.Define11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableEcnNote.Define11Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableEcnNote.Define12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableEcnNote.Define12Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableEcnNote.Define13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableEcnNote.Define13Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableEcnNote.Define14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableEcnNote.Define14Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lets callers test the Int32 cell before reading Define15.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tableEcnNote.Define15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableEcnNote.Define15Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tableEcnNote.Define16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tableEcnNote.Define16Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check this before reading VTid to avoid the StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tableEcnNote.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableEcnNote.VTidColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tableEcnNote.CreateTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tableEcnNote.CreateTimeColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true until ModifyTime has been assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tableEcnNote.ModifyTimeColumn);
            }
            
            /// <summary>
            /// Stores DBNull; the ModifyTime getter throws afterwards.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tableEcnNote.ModifyTimeColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EcnNoteDetailRow : DataRow {
            
            /// <summary>
            /// Owning detail table, cast once in the constructor for the typed accessors.
            /// </summary>
            private EcnNoteDetailDataTable tableEcnNoteDetail;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EcnNoteDetailRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableEcnNoteDetail = ((EcnNoteDetailDataTable)(this.Table));
            }
            
            /// <summary>
            /// Read without a DBNull guard because the key disallows DBNull and is auto-filled.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NoteDId {
                get {
                    return ((int)(this[this.tableEcnNoteDetail.NoteDIdColumn]));
                }
                set {
                    this[this.tableEcnNoteDetail.NoteDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Throws StrongTypingException when DBNull. Setting a value that matches no header row
            /// throws while constraints are enforced, and a header key change rewrites this value
            /// through the cascade rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NoteId {
                get {
                    try {
                        return ((int)(this[this.tableEcnNoteDetail.NoteIdColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“NoteId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.NoteIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Int32 getter with no default behind it, so it throws until a value is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableEcnNoteDetail.SortSeqColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// String getter that throws on DBNull instead of returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.RemarkColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// The setter targets the ReadOnly column; for a row already in the table, DataRow
            /// refuses the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableEcnNoteDetail.UftsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// Define22 to Define25 are string cells sharing the same DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define22Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define23Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define24Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define25Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Define26 and Define27 are Double; DBNull cannot be unboxed to double, so the getter
            /// wraps the cast failure.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableEcnNoteDetail.Define26Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableEcnNoteDetail.Define27Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define27Column] = value;
                }
            }
            
            /// <summary>
            /// Define28 to Define33 are strings with the same throwing getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define28Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define29Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define30Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define31Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define32Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableEcnNoteDetail.Define33Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Define34 and Define35 are Int32 with no default, so a new row throws here until they
            /// are assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableEcnNoteDetail.Define34Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableEcnNoteDetail.Define35Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// Define36 and Define37 are DateTime, with the usual DBNull guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNoteDetail.Define36Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEcnNoteDetail.Define37Column]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new StrongTypingException("表“EcnNoteDetail”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableEcnNoteDetail.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// A detail row from NewEcnNoteDetailRow starts with DBNull here, since the column has
            /// no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNoteIdNull() {
                return this.IsNull(this.tableEcnNoteDetail.NoteIdColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the foreign key column; afterwards the NoteId getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNoteIdNull() {
                this[this.tableEcnNoteDetail.NoteIdColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true until SortSeq has been assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableEcnNoteDetail.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableEcnNoteDetail.SortSeqColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableEcnNoteDetail.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableEcnNoteDetail.RemarkColumn] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the ReadOnly byte[] cell before reading Ufts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableEcnNoteDetail.UftsColumn);
            }
            
            /// <summary>
            /// Writes DBNull into the ReadOnly column and is subject to the same check as the Ufts
            /// setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableEcnNoteDetail.UftsColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableEcnNoteDetail.Define22Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableEcnNoteDetail.Define23Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableEcnNoteDetail.Define24Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableEcnNoteDetail.Define25Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check before reading the Double Define26, which throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableEcnNoteDetail.Define26Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableEcnNoteDetail.Define27Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableEcnNoteDetail.Define28Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableEcnNoteDetail.Define29Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableEcnNoteDetail.Define30Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableEcnNoteDetail.Define31Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableEcnNoteDetail.Define32Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableEcnNoteDetail.Define33Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check before reading the Int32 Define34.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableEcnNoteDetail.Define34Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableEcnNoteDetail.Define35Column] = System.Convert.DBNull;
            }
            
            /// <summary>
            /// Check before reading the DateTime Define36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableEcnNoteDetail.Define36Column] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableEcnNoteDetail.Define37Column);
            }
            
            /// <summary>
            /// Stores DBNull in the last column of the detail table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableEcnNoteDetail.Define37Column] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRowChangeEvent.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EcnNoteRowChangeEvent : EventArgs {
            
            /// <summary>
            /// The typed row the event concerns, already cast by the table's On... override.
            /// </summary>
            private EcnNoteRow eventRow;
            
            /// <summary>
            /// The DataRowAction taken from the base event arguments, such as Add, Change or
            /// Delete.
            /// </summary>
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteRowChangeEvent(EcnNoteRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The row that changed or is being deleted; during a Deleting event it is still
            /// readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// What happened to the row, copied from the base event arguments.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRowChangeEvent.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EcnNoteDetailRowChangeEvent : EventArgs {
            
            /// <summary>
            /// The typed detail row the event concerns.
            /// </summary>
            private EcnNoteDetailRow eventRow;
            
            /// <summary>
            /// The DataRowAction copied from the base event, for example Delete when a header
            /// delete cascades.
            /// </summary>
            private DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteDetailRowChangeEvent(EcnNoteDetailRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The detail row that changed or is being deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EcnNoteDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The action reported by DataTable for this detail row.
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
