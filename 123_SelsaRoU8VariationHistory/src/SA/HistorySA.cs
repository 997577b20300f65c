/*
 * Holds two named tables, SO_SOMainHistory and SO_SODetailsHistory, in one DataSet, and keeps a
 * typed field and property for each so callers need not look them up by name or cast them. The
 * public constructor builds the schema through InitClass. The serialization constructor and
 * ReadXmlSerializable instead rebuild the tables from an XML schema or document and then call
 * InitVars. InitVars re-reads both cached fields from the Tables collection by name. A single
 * handler on the Tables and Relations collections calls InitVars on each Remove, so the cached
 * fields are resolved again after a removal. The nested details table stores one DataColumn field
 * per column and exposes each through a read-only property.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;
namespace SelsaRo.U8.Variation.History.SA {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistorySA : global::System.Data.DataSet {
        /// <summary>
        /// Cached reference to the entry named SO_SOMainHistory in base.Tables. InitClass assigns
        /// it, and InitVars reassigns it after any rebuild or removal. The property returns it
        /// unchanged, so it is null whenever no table by that name is present.
        /// </summary>
        private SO_SOMainHistoryDataTable tableSO_SOMainHistory;
        
        /// <summary>
        /// Cached reference to the entry named SO_SODetailsHistory in base.Tables. It follows the
        /// same rules as the main-table field: InitClass sets it, InitVars refreshes it, and it is
        /// null if the name is absent.
        /// </summary>
        private SO_SODetailsHistoryDataTable tableSO_SODetailsHistory;

        /// <summary>
        /// Backing store for the overridden SchemaSerializationMode property. It starts as
        /// IncludeSchema, InitClass sets the same value again, and Clone copies it to the new
        /// instance because it lives in a plain field.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        /// <summary>
        /// Builds an empty set with both typed tables already in place. Neither table has rows yet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public HistorySA() {
            // BeginInit and EndInit bracket InitClass, so the name, namespace and table additions
            // are applied as one initialization step.
            this.BeginInit();
            this.InitClass();
            // One handler instance is attached to both collections, so a Remove on either Tables
            // or Relations runs InitVars. It is attached only after InitClass, so the two Add
            // calls there happen before anything listens; SchemaChanged would ignore Add actions
            // anyway.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        /// <summary>
        /// Restores the set from serialization data. Passing false as the base constructor's last
        /// argument means the base does not construct the schema itself, so the body below decides
        /// how the schema and tables come back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected HistorySA(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary case this branch expects base.Tables to already hold the typed tables.
            // InitVars(false) casts them by name into the cached fields but does not call each
            // table's own InitVars. The handlers are attached before the early return, because the
            // code after this block never runs here.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // For non-binary data the schema arrives as an XML string stored under the key
            // XmlSchema.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema, the schema is first parsed into a throwaway plain DataSet. Each
            // expected table found there is then wrapped in its typed class. A table missing from
            // the schema is skipped rather than causing a failure, and its cached field ends up
            // null after InitVars.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["SO_SOMainHistory"] != null)) {
                    // The typed table's copy constructor takes only name-level settings from the
                    // schema table. Its columns come in later through Merge.
                    base.Tables.Add(new SO_SOMainHistoryDataTable(ds.Tables["SO_SOMainHistory"]));
                }
                if ((ds.Tables["SO_SODetailsHistory"] != null)) {
                    base.Tables.Add(new SO_SODetailsHistoryDataTable(ds.Tables["SO_SODetailsHistory"]));
                }
                // Dataset-level settings are copied from the parsed schema, so this instance
                // reports the same name, prefix, namespace, locale, case sensitivity and
                // constraint enforcement as the serialized one.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add adds to the typed tables every column and
                // constraint they lack. With preserveChanges false, incoming values replace any
                // current ones. The temporary set holds schema only, so no rows arrive here.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // InitVars runs after Merge, so the cached fields point at the typed tables added
                // above and each table's InitVars sees the merged columns.
                this.InitVars();
            }
            else {
                // In any other mode the schema text is read straight into this instance rather
                // than into a temporary set.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Row data is loaded only after the schema is in place, because rows can be placed
            // only into tables whose columns already exist.
            this.GetSerializationData(info, context);
            // The handler is attached last, so none of the schema rebuilding above triggers
            // InitVars midway.
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to the main table. It returns the cached field, which is valid only while
        /// InitVars has run since the last schema change.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SO_SOMainHistoryDataTable SO_SOMainHistory {
            get {
                return this.tableSO_SOMainHistory;
            }
        }
        
        /// <summary>
        /// Typed access to the details table, with the same caching rule as the main-table
        /// property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SO_SODetailsHistoryDataTable SO_SODetailsHistory {
            get {
                return this.tableSO_SODetailsHistory;
            }
        }
        
        /// <summary>
        /// The override only stores and returns the field. Marking it browsable and visible lets
        /// the design surface show and persist the chosen mode.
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
        /// Re-declared with new only to hide it from designer serialization. It returns the same
        /// collection as base.Tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Same as Tables: this is the base collection, re-declared only to hide it from designer
        /// serialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        /// <summary>
        /// Runs the same BeginInit, InitClass and EndInit sequence as the public constructor, but
        /// does not attach the SchemaChanged handler.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// base.Clone copies the schema into a new HistorySA without rows. The result is cast back
        /// to the typed class. InitVars then points the clone's cached fields at the tables inside
        /// the clone's own Tables collection. The serialization mode is copied separately because
        /// it is held in a field.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            HistorySA cln = ((HistorySA)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing out the Tables collection;
        /// InitClass creates the tables instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        /// <summary>
        /// Returning false keeps the Relations collection out of designer serialization as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        /// <summary>
        /// Reads the set from an XML reader. Under IncludeSchema it rebuilds the typed tables from
        /// the document; otherwise it reads directly into the existing schema.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset clears the current schema and data, so the tables read below replace the
                // existing ones rather than being added alongside them.
                this.Reset();
                System.Data.DataSet ds = new global::System.Data.DataSet();
                // ReadXml on a plain DataSet reads both the inline schema and the rows from the
                // same reader.
                ds.ReadXml(reader);
                if ((ds.Tables["SO_SOMainHistory"] != null)) {
                    base.Tables.Add(new SO_SOMainHistoryDataTable(ds.Tables["SO_SOMainHistory"]));
                }
                // As in the serialization constructor, only tables present in the document are
                // wrapped. A missing one leaves its cached field null after InitVars.
                if ((ds.Tables["SO_SODetailsHistory"] != null)) {
                    base.Tables.Add(new SO_SODetailsHistoryDataTable(ds.Tables["SO_SODetailsHistory"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge now carries rows as well as columns into the typed tables, because this
                // temporary set was filled by ReadXml rather than ReadXmlSchema.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an included schema, the XML is read into the tables this instance
                // already has. InitVars then re-resolves the cached fields.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        /// <summary>
        /// Produces the set's schema as an XmlSchema object by writing it to memory and parsing it
        /// back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream is rewound to the start after writing. Without this, XmlSchema.Read would
            // begin at the end of the data and find nothing.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        /// <summary>
        /// Shorthand that refreshes the cached fields and also lets each typed table run its own
        /// InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        /// <summary>
        /// Looks up each table by its fixed name and casts it to the typed class. If the name is
        /// absent, the lookup gives null and the field becomes null. If a table with that name
        /// exists but is a plain DataTable, the cast throws InvalidCastException. When initTable is
        /// false, only the fields are set and the tables' own InitVars is skipped.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableSO_SOMainHistory = ((SO_SOMainHistoryDataTable)(base.Tables["SO_SOMainHistory"]));
            if ((initTable == true)) {
                // The null check lets a set that lacks this table still finish InitVars instead of
                // throwing.
                if ((this.tableSO_SOMainHistory != null)) {
                    this.tableSO_SOMainHistory.InitVars();
                }
            }
            this.tableSO_SODetailsHistory = ((SO_SODetailsHistoryDataTable)(base.Tables["SO_SODetailsHistory"]));
            if ((initTable == true)) {
                if ((this.tableSO_SODetailsHistory != null)) {
                    this.tableSO_SODetailsHistory.InitVars();
                }
            }
        }
        
        /// <summary>
        /// Sets the fixed dataset identity and creates both typed tables. It is called from the
        /// public constructor and from InitializeDerivedDataSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "HistorySA";
            this.Prefix = "";
            // This fixed namespace is also what GetTypedDataSetSchema places on the wildcard
            // element, so the two must stay in step.
            this.Namespace = "http://tempuri.org/HistorySA.xsd";
            // With EnforceConstraints true, any unique or foreign-key rules on these tables are
            // checked as rows change.
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each typed table is stored in its cached field before being added. The Tables.Add
            // calls therefore leave both fields already valid without a call to InitVars.
            this.tableSO_SOMainHistory = new SO_SOMainHistoryDataTable();
            base.Tables.Add(this.tableSO_SOMainHistory);
            this.tableSO_SODetailsHistory = new SO_SODetailsHistoryDataTable();
            base.Tables.Add(this.tableSO_SODetailsHistory);
        }
        
        /// <summary>
        /// Returning false keeps designer serialization from writing the typed SO_SOMainHistory
        /// property separately from the tables InitClass creates.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSO_SOMainHistory() {
            return false;
        }
        
        /// <summary>
        /// Returning false does the same for the SO_SODetailsHistory property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSO_SODetailsHistory() {
            return false;
        }
        
        /// <summary>
        /// Only Remove actions trigger a refresh. Adding a table by hand does not update the cached
        /// fields until InitVars is called some other way.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            // For example, removing SO_SODetailsHistory from Tables fires this handler. InitVars
            // then finds no table by that name and sets the cached field to null, instead of
            // leaving it pointing at the detached table.
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        /// <summary>
        /// Describes the set for XML schema export. It builds a fresh HistorySA just to obtain its
        /// schema and adds that schema to the given set. It returns a complex type whose only
        /// content is a sequence holding one wildcard element. Because the wildcard is limited to
        /// the dataset's namespace, the real element definitions come from the added schema rather
        /// than from this type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            HistorySA ds = new HistorySA();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // GetSchemaSerializable writes and re-reads the schema of the temporary instance, so
            // the result reflects InitClass exactly.
            xs.Add(ds.GetSchemaSerializable());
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
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public partial class SO_SODetailsHistoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column field below backs the matching read-only property of the same name plus
            /// the Column suffix. The property returns the field as it stands, so a field that was
            /// never assigned yields null.
            /// </summary>
            private global::System.Data.DataColumn columnAutoID;

            private global::System.Data.DataColumn columncOrderCode;

            private global::System.Data.DataColumn columncInvCode;
            
            private global::System.Data.DataColumn columndPreDate;

            /// <summary>
            /// The amount fields from iQuantity through iNatDisCount are declared in the same
            /// pattern. Only the field names distinguish them.
            /// </summary>
            private global::System.Data.DataColumn columniQuantity;
            
            private global::System.Data.DataColumn columniNum;
            
            private global::System.Data.DataColumn columniQuotedPrice;

            private global::System.Data.DataColumn columniUnitPrice;
            
            private global::System.Data.DataColumn columniTaxUnitPrice;

            private global::System.Data.DataColumn columniMoney;
            
            private global::System.Data.DataColumn columniTax;
            
            private global::System.Data.DataColumn columniSum;
            
            private global::System.Data.DataColumn columniDisCount;
            
            private global::System.Data.DataColumn columniNatUnitPrice;
            
            private global::System.Data.DataColumn columniNatMoney;
            
            private global::System.Data.DataColumn columniNatTax;
            
            private global::System.Data.DataColumn columniNatSum;
            private global::System.Data.DataColumn columniNatDisCount;

            /// <summary>
            /// The iFH and iKP fields are three-field groups, each declared separately and exposed
            /// by its own property.
            /// </summary>
            private global::System.Data.DataColumn columniFHNum;

            private global::System.Data.DataColumn columniFHQuantity;

            private global::System.Data.DataColumn columniFHMoney;

            private global::System.Data.DataColumn columniKPQuantity;

            private global::System.Data.DataColumn columniKPNum;

            private global::System.Data.DataColumn columniKPMoney;

            private global::System.Data.DataColumn columncMemo;

            private global::System.Data.DataColumn columncFree1;

            private global::System.Data.DataColumn columncFree2;

            private global::System.Data.DataColumn columnbFH;

            private global::System.Data.DataColumn columniSOsID;

            private global::System.Data.DataColumn columnKL;

            private global::System.Data.DataColumn columnKL2;

            private global::System.Data.DataColumn columncInvName;
            
            private global::System.Data.DataColumn columniTaxRate;
            
            /// <summary>
            /// cDefine22 through cDefine27 form one numbered run; cDefine28 through cDefine37
            /// follow later after the ID field.
            /// </summary>
            private global::System.Data.DataColumn columncDefine22;
            
            private global::System.Data.DataColumn columncDefine23;

            private global::System.Data.DataColumn columncDefine24;

            private global::System.Data.DataColumn columncDefine25;

            private global::System.Data.DataColumn columncDefine26;

            private global::System.Data.DataColumn columncDefine27;

            private global::System.Data.DataColumn columncItemCode;

            private global::System.Data.DataColumn columncItem_class;

            private global::System.Data.DataColumn columncItemName;

            private global::System.Data.DataColumn columncItem_CName;

            /// <summary>
            /// cFree3 through cFree10 continue the cFree1 and cFree2 fields declared earlier, with
            /// a gap between the two runs.
            /// </summary>
            private global::System.Data.DataColumn columncFree3;

            private global::System.Data.DataColumn columncFree4;

            private global::System.Data.DataColumn columncFree5;

            private global::System.Data.DataColumn columncFree6;

            private global::System.Data.DataColumn columncFree7;

            private global::System.Data.DataColumn columncFree8;

            private global::System.Data.DataColumn columncFree9;

            private global::System.Data.DataColumn columncFree10;

            private global::System.Data.DataColumn columniInvExchRate;

            private global::System.Data.DataColumn columncUnitID;

            /// <summary>
            /// ID is a separate field from AutoID at the top of the list. Each has its own
            /// property, IDColumn and AutoIDColumn.
            /// </summary>
            private global::System.Data.DataColumn columnID;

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

            private global::System.Data.DataColumn columnFPurQuan;

            private global::System.Data.DataColumn columnfSaleCost;

            private global::System.Data.DataColumn columnfSalePrice;

            private global::System.Data.DataColumn columncQuoCode;

            private global::System.Data.DataColumn columniQuoID;

            private global::System.Data.DataColumn columncSCloser;

            private global::System.Data.DataColumn columndPreMoDate;

            private global::System.Data.DataColumn columniRowNo;

            private global::System.Data.DataColumn columniCusBomID;

            private global::System.Data.DataColumn columniMoQuantity;

            private global::System.Data.DataColumn columncContractID;

            private global::System.Data.DataColumn columncContractTagCode;

            private global::System.Data.DataColumn columncContractRowGuid;

            private global::System.Data.DataColumn columniPPartSeqID;

            private global::System.Data.DataColumn columniPPartID;

            private global::System.Data.DataColumn columniPPartQty;

            private global::System.Data.DataColumn columncCusInvCode;

            private global::System.Data.DataColumn columncCusInvName;

            private global::System.Data.DataColumn columniPreKeepQuantity;

            private global::System.Data.DataColumn columniPreKeepNum;

            private global::System.Data.DataColumn columniPreKeepTotQuantity;

            private global::System.Data.DataColumn columniPreKeepTotNum;

            private global::System.Data.DataColumn columndreleasedate;

            private global::System.Data.DataColumn columnfcusminprice;

            private global::System.Data.DataColumn columnfimquantity;

            private global::System.Data.DataColumn columnfomquantity;

            private global::System.Data.DataColumn columnballpurchase;
            /// <summary>
            /// HistoryId, VariationAction, VariationLogId and SubVariationAction are declared as
            /// DataColumn fields like the rest.
            /// </summary>
            private global::System.Data.DataColumn columnHistoryId;

            private global::System.Data.DataColumn columnVariationAction;

            private global::System.Data.DataColumn columnVariationLogId;
            private global::System.Data.DataColumn columnSubVariationAction;

            /// <summary>
            /// Four handler fields of the table's own row-change delegate type, one each for
            /// changing, changed, deleting and deleted.
            /// </summary>
            private SO_SODetailsHistoryRowChangeEventHandler rowChangingHandler;
            
            private SO_SODetailsHistoryRowChangeEventHandler rowChangedHandler;
            
            private SO_SODetailsHistoryRowChangeEventHandler rowDeletingHandler;
            
            private SO_SODetailsHistoryRowChangeEventHandler rowDeletedHandler;
            
            /// <summary>
            /// Sets TableName before InitClass. HistorySA.InitVars finds this table only by the
            /// exact name SO_SODetailsHistory, so changing it would leave the dataset's cached
            /// field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SO_SODetailsHistoryDataTable() {
                this.TableName = "SO_SODetailsHistory";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from an existing table, with no columns and no
            /// rows; callers such as HistorySA fill in the columns afterwards through Merge. The
            /// source table must belong to a DataSet, since table.DataSet is read without a null
            /// check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SO_SODetailsHistoryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only when the source table
                // overrides its dataset's value. Otherwise the new table keeps inheriting from
                // whatever set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture name string. For example, a table and set
                // both at en-US compare equal, and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, whether or not they
                // differ from the dataset.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// The base constructor restores the table from serialization data, and InitVars then
            /// runs on the restored table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected SO_SODetailsHistoryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// From here each property returns its column field unchanged. This lets code refer to
            /// a column through a typed member instead of a name string that could be misspelled.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoIDColumn {
                get {
                    return this.columnAutoID;
                }
            }
            
            /// <summary>
            /// cOrderCodeColumn returns the field declared for cOrderCode, with no lookup in the
            /// Columns collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cOrderCodeColumn {
                get {
                    return this.columncOrderCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cInvCodeColumn {
                get {
                    return this.columncInvCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dPreDateColumn {
                get {
                    return this.columndPreDate;
                }
            }
            
            /// <summary>
            /// The amount properties from iQuantityColumn through iNatDisCountColumn follow the
            /// same one-line getter pattern as AutoIDColumn.
            /// </summary>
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
            public global::System.Data.DataColumn iTaxUnitPriceColumn {
                get {
                    return this.columniTaxUnitPrice;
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
            
            /// <summary>
            /// The iFH and iKP properties mirror their field groups one to one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iFHNumColumn {
                get {
                    return this.columniFHNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iFHQuantityColumn {
                get {
                    return this.columniFHQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iFHMoneyColumn {
                get {
                    return this.columniFHMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iKPQuantityColumn {
                get {
                    return this.columniKPQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iKPNumColumn {
                get {
                    return this.columniKPNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iKPMoneyColumn {
                get {
                    return this.columniKPMoney;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cMemoColumn {
                get {
                    return this.columncMemo;
                }
            }
            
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
            
            /// <summary>
            /// bFHColumn and iSOsIDColumn return their fields the same way; their names do not
            /// change how the getter works.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bFHColumn {
                get {
                    return this.columnbFH;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iSOsIDColumn {
                get {
                    return this.columniSOsID;
                }
            }
            
            /// <summary>
            /// KLColumn and KL2Column keep the field names exactly as declared.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KLColumn {
                get {
                    return this.columnKL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KL2Column {
                get {
                    return this.columnKL2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cInvNameColumn {
                get {
                    return this.columncInvName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iTaxRateColumn {
                get {
                    return this.columniTaxRate;
                }
            }
            
            /// <summary>
            /// The cDefine22 through cDefine27 getters form a run; cDefine28Column onward continues
            /// the run after IDColumn.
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cItem_CNameColumn {
                get {
                    return this.columncItem_CName;
                }
            }
            
            /// <summary>
            /// The cFree3 through cFree10 getters follow, each returning its own numbered field.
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
            public global::System.Data.DataColumn iInvExchRateColumn {
                get {
                    return this.columniInvExchRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cUnitIDColumn {
                get {
                    return this.columncUnitID;
                }
            }
            
            /// <summary>
            /// IDColumn returns columnID, which is a different column from the one AutoIDColumn
            /// returns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IDColumn {
                get {
                    return this.columnID;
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
            
            /// <summary>
            /// FPurQuanColumn returns columnFPurQuan; the field keeps its upper-case leading
            /// letter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FPurQuanColumn {
                get {
                    return this.columnFPurQuan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fSaleCostColumn {
                get {
                    return this.columnfSaleCost;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fSalePriceColumn {
                get {
                    return this.columnfSalePrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cQuoCodeColumn {
                get {
                    return this.columncQuoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iQuoIDColumn {
                get {
                    return this.columniQuoID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cSCloserColumn {
                get {
                    return this.columncSCloser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dPreMoDateColumn {
                get {
                    return this.columndPreMoDate;
                }
            }
            
            /// <summary>
            /// iRowNoColumn returns columniRowNo in the same direct way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iRowNoColumn {
                get {
                    return this.columniRowNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iCusBomIDColumn {
                get {
                    return this.columniCusBomID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iMoQuantityColumn {
                get {
                    return this.columniMoQuantity;
                }
            }
            
            /// <summary>
            /// The three cContract getters each return their own field and are independent of one
            /// another.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cContractIDColumn {
                get {
                    return this.columncContractID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cContractTagCodeColumn {
                get {
                    return this.columncContractTagCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cContractRowGuidColumn {
                get {
                    return this.columncContractRowGuid;
                }
            }
            
            /// <summary>
            /// The three iPPart getters return their fields in the order they are declared.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPPartSeqIDColumn {
                get {
                    return this.columniPPartSeqID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPPartIDColumn {
                get {
                    return this.columniPPartID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPPartQtyColumn {
                get {
                    return this.columniPPartQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cCusInvCodeColumn {
                get {
                    return this.columncCusInvCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cCusInvNameColumn {
                get {
                    return this.columncCusInvName;
                }
            }
            
            /// <summary>
            /// The four iPreKeep getters map one to one onto their fields, including the two Tot
            /// variants.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPreKeepQuantityColumn {
                get {
                    return this.columniPreKeepQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPreKeepNumColumn {
                get {
                    return this.columniPreKeepNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPreKeepTotQuantityColumn {
                get {
                    return this.columniPreKeepTotQuantity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iPreKeepTotNumColumn {
                get {
                    return this.columniPreKeepTotNum;
                }
            }
            
            /// <summary>
            /// dreleasedateColumn keeps the all-lower-case name exactly as the field is declared.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn dreleasedateColumn {
                get {
                    return this.columndreleasedate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fcusminpriceColumn {
                get {
                    return this.columnfcusminprice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fimquantityColumn {
                get {
                    return this.columnfimquantity;
                }
            }
            
            /// <summary>
            /// fomquantityColumn is the last property declared. Like every getter above, it returns
            /// its field without checking for null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fomquantityColumn {
                get {
                    return this.columnfomquantity;
                }
            }
        }
    }
}
#pragma warning restore 1591
