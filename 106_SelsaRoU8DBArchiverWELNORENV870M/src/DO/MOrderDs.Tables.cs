// The parts of the typed DataSet MOrderDs (production orders with their routings, work hours and
// allocations, as archived) that its shipped pieces lack: the DataSet body, the missing tables and the
// members the shipped tables and rows lack, written in the plain form of the generated code from the
// columns and keys its rows, adapters and callers use.
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    public partial class MOrderDs : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed handle on the mom_morder table in base.Tables. InitVars sets it by looking the
        /// table up by name and casting it. It stays null when the DataSet holds no table called
        /// mom_morder, for example after reading a schema that omits it. The mom_morder property
        /// returns this field unchanged, so callers must allow for null in that case.
        /// </summary>
        private mom_morderDataTable tablemom_morder;
        
        /// <summary>
        /// Typed handle on mom_order, whose InitClass makes MoId the primary key. Every load path
        /// ends in InitVars, which rebinds this field. ReadXmlSerializable calls Reset first and
        /// then adds new table objects, so a caller that kept the old mom_order object keeps a
        /// table that is no longer in this set.
        /// </summary>
        private mom_orderDataTable tablemom_order;
        
        /// <summary>
        /// Typed handle on mom_orderdetail. Four relation names looked up below start with or
        /// contain mom_orderdetail: mom_orderdetailmom_morder, mom_orderdetailmom_mormk,
        /// mom_orderdetailmom_moallocate and mom_orderdetail_mom_remorder. It is also the second
        /// part of mom_ordermom_orderdetail. It is bound by the same name lookup as the other
        /// tables.
        /// </summary>
        private mom_orderdetailDataTable tablemom_orderdetail;
        
        /// <summary>
        /// Typed handle on mom_mormk. It is null when no table of that name was read. Its
        /// GetTypedTableSchema lets an XML serializer describe the table by embedding the whole
        /// MOrderDs schema.
        /// </summary>
        private mom_mormkDataTable tablemom_mormk;
        
        /// <summary>
        /// Typed handle on mom_moallocate, the widest table here with 53 columns, keyed by
        /// AllocateId. mom_moallocatesub rows also carry an int AllocateId column. A relation named
        /// mom_moallocatemom_moallocatesub is looked up for the pair.
        /// </summary>
        private mom_moallocateDataTable tablemom_moallocate;
        
        /// <summary>
        /// Typed handle on mom_moallocatesub. Its key is a Guid, MoallocateSubId, rather than an
        /// int, so FindByMoallocateSubId takes a Guid argument.
        /// </summary>
        private mom_moallocatesubDataTable tablemom_moallocatesub;
        
        /// <summary>
        /// Typed handle on sfc_optransform; InitVars looks up a relation under the name
        /// mom_ordersfc_optransform for it.
        /// </summary>
        private sfc_optransformDataTable tablesfc_optransform;
        
        /// <summary>
        /// Typed handle on sfc_morouting. Two relation names mention it: mom_ordersfc_morouting and
        /// sfc_moroutingsfc_moroutingdetail.
        /// </summary>
        private sfc_moroutingDataTable tablesfc_morouting;
        
        /// <summary>
        /// Typed handle on sfc_moroutingdetail. Four relation names start with it, covering the
        /// inspection, resource and shift tables. The resource and shift tables each carry an int
        /// MoRoutingDId column.
        /// </summary>
        private sfc_moroutingdetailDataTable tablesfc_moroutingdetail;
        
        /// <summary>
        /// Typed handle on sfc_moroutinginsp, keyed by MoRoutingInspId. It has two int columns,
        /// MoRoutingDId and MoRoutingDId_0. InitVars looks up two relations for it: one named with
        /// an underscore between the table names and one named without.
        /// </summary>
        private sfc_moroutinginspDataTable tablesfc_moroutinginsp;
        
        /// <summary>
        /// Typed handle on sfc_moroutingres, keyed by MoRoutingResId. Its MoRoutingDId column is an
        /// int like the key columns of the routing-detail family.
        /// </summary>
        private sfc_moroutingresDataTable tablesfc_moroutingres;
        
        /// <summary>
        /// Typed handle on sfc_moroutingshift, keyed by MoRoutingShiftId. The work-hour detail
        /// table also carries a MoRoutingShiftId column of the same int type.
        /// </summary>
        private sfc_moroutingshiftDataTable tablesfc_moroutingshift;
        
        /// <summary>
        /// Typed handle on sfc_workhrnote. Its rows are found by WorkHrId. Among its 29 columns it
        /// carries MoId, MoDId and MoRoutingId ints. A relation named mom_ordersfc_workhrnote is
        /// looked up for it.
        /// </summary>
        private sfc_workhrnoteDataTable tablesfc_workhrnote;
        
        /// <summary>
        /// Typed handle on sfc_workhrnotesum, keyed by WorkHrSumId, with an int WorkHrId column.
        /// The relation looked up as sfc_workhrnotesfc_workhrnotesum names this table second.
        /// </summary>
        private sfc_workhrnotesumDataTable tablesfc_workhrnotesum;
        
        /// <summary>
        /// Typed handle on sfc_workhrnotereason, keyed by WorkHrReasonDId and carrying a
        /// WorkHrSumId column.
        /// </summary>
        private sfc_workhrnotereasonDataTable tablesfc_workhrnotereason;
        
        /// <summary>
        /// Typed handle on sfc_workhrnotedetail, keyed by WorkHrDId. It carries WorkHrReasonDId and
        /// MoRoutingShiftId columns, and its name ends the relation
        /// sfc_workhrnotereasonsfc_workhrnotedetail.
        /// </summary>
        private sfc_workhrnotedetailDataTable tablesfc_workhrnotedetail;
        
        /// <summary>
        /// Typed handle on mom_remorder. Its primary key is MoDId itself, so the table holds at
        /// most one row per MoDId value, and FindByMoDId returns that single row or null.
        /// </summary>
        private mom_remorderDataTable tablemom_remorder;
        
        /// <summary>
        /// Relation handles, each cached by InitVars through Relations[name]. The string indexer of
        /// DataRelationCollection gives null for an unknown name. So any of these fields is null
        /// when the loaded schema has no relation under exactly the name used in InitVars. Code
        /// that walks parent or child rows through them must handle that case.
        /// </summary>
        private global::System.Data.DataRelation relationmom_orderdetailmom_morder;
        
        /// <summary>
        /// Bound to the relation named mom_ordermom_orderdetail; like every relation field, it is
        /// null when no relation of that exact name exists.
        /// </summary>
        private global::System.Data.DataRelation relationmom_ordermom_orderdetail;
        
        private global::System.Data.DataRelation relationmom_orderdetailmom_mormk;
        
        private global::System.Data.DataRelation relationmom_orderdetailmom_moallocate;
        
        private global::System.Data.DataRelation relationmom_moallocatemom_moallocatesub;
        
        /// <summary>
        /// Bound to the relation named mom_ordersfc_optransform. Three other relation names also
        /// begin with mom_order: those for sfc_morouting, sfc_workhrnote and mom_orderdetail.
        /// </summary>
        private global::System.Data.DataRelation relationmom_ordersfc_optransform;
        
        private global::System.Data.DataRelation relationmom_ordersfc_morouting;
        
        private global::System.Data.DataRelation relationsfc_moroutingsfc_moroutingdetail;
        
        /// <summary>
        /// Bound to the relation named sfc_moroutingdetail_sfc_moroutinginsp, the underscore form.
        /// The field on the next declaration binds the form without the underscore. Each field is
        /// set only when the schema has that exact name, so either, both or neither can be
        /// non-null.
        /// </summary>
        private global::System.Data.DataRelation relationsfc_moroutingdetail_sfc_moroutinginsp;
        
        /// <summary>
        /// Bound to the relation named sfc_moroutingdetailsfc_moroutinginsp, the form without the
        /// underscore. It is looked up independently of the underscore form above.
        /// </summary>
        private global::System.Data.DataRelation relationsfc_moroutingdetailsfc_moroutinginsp;
        
        private global::System.Data.DataRelation relationsfc_moroutingdetailsfc_moroutingres;
        
        private global::System.Data.DataRelation relationsfc_moroutingdetailsfc_moroutingshift;
        
        /// <summary>
        /// Bound to the relation named mom_ordersfc_workhrnote. This heads the naming chain that
        /// continues through sfc_workhrnotesum and sfc_workhrnotereason to sfc_workhrnotedetail in
        /// the next three fields.
        /// </summary>
        private global::System.Data.DataRelation relationmom_ordersfc_workhrnote;
        
        private global::System.Data.DataRelation relationsfc_workhrnotesfc_workhrnotesum;
        
        private global::System.Data.DataRelation relationsfc_workhrnotesumsfc_workhrnotereason;
        
        /// <summary>
        /// Bound to the relation named sfc_workhrnotereasonsfc_workhrnotedetail, the last link of
        /// the work-hour chain. The detail table carries a WorkHrReasonDId column matching the
        /// reason table's key.
        /// </summary>
        private global::System.Data.DataRelation relationsfc_workhrnotereasonsfc_workhrnotedetail;
        
        /// <summary>
        /// Bound to the relation named mom_orderdetail_mom_remorder. mom_remorder is keyed by
        /// MoDId, so each row of that table can match at most one key value.
        /// </summary>
        private global::System.Data.DataRelation relationmom_orderdetail_mom_remorder;
        
        /// <summary>
        /// Governs how this instance is written when serialized, starting at IncludeSchema so the
        /// full XML schema travels with the data. When reading, the code calls
        /// DetermineSchemaSerializationMode on the incoming data instead of reading this field.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MOrderDs() {
            this.BeginInit();
            this.InitClass();
            // One handler instance serves both the table and the relation collections. Adding or
            // removing either kind of object later calls SchemaChanged with the collection's
            // change arguments.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }
        
        /// <summary>
        /// Deserialization constructor. It passes false to the base so the base does not build the
        /// schema on its own; this constructor picks between the binary path and the XML path
        /// itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected MOrderDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // In the binary format the tables are already in base.Tables when this runs. The typed
            // tables' own serialization constructors call their InitVars, so InitVars(false) only
            // rebinds the DataSet-level fields. The early return skips the XML schema handling
            // below.
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // In the non-binary path the schema travels as an XML string under the key XmlSchema.
            // The data is read separately later by GetSerializationData.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // IncludeSchema case: the schema string fully describes the tables, so it is read into
            // a scratch DataSet first. Typed tables are then made from that scratch set, rather
            // than reading the schema into this instance directly.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Parses the schema string into the scratch set, which then holds plain DataTables
                // with the columns, constraints and relations the schema defines.
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // For each known table name present in the scratch set, a typed wrapper is added
                // via the internal copy constructor, which takes over only the name and
                // table-level settings, not the columns. A name missing from the schema is
                // skipped, leaving that typed field null later. Tables with unknown names are not
                // wrapped here.
                if ((ds.Tables["mom_morder"] != null)) {
                    base.Tables.Add(new mom_morderDataTable(ds.Tables["mom_morder"]));
                }
                if ((ds.Tables["mom_order"] != null)) {
                    base.Tables.Add(new mom_orderDataTable(ds.Tables["mom_order"]));
                }
                if ((ds.Tables["mom_orderdetail"] != null)) {
                    base.Tables.Add(new mom_orderdetailDataTable(ds.Tables["mom_orderdetail"]));
                }
                if ((ds.Tables["mom_mormk"] != null)) {
                    base.Tables.Add(new mom_mormkDataTable(ds.Tables["mom_mormk"]));
                }
                if ((ds.Tables["mom_moallocate"] != null)) {
                    base.Tables.Add(new mom_moallocateDataTable(ds.Tables["mom_moallocate"]));
                }
                if ((ds.Tables["mom_moallocatesub"] != null)) {
                    base.Tables.Add(new mom_moallocatesubDataTable(ds.Tables["mom_moallocatesub"]));
                }
                if ((ds.Tables["sfc_optransform"] != null)) {
                    base.Tables.Add(new sfc_optransformDataTable(ds.Tables["sfc_optransform"]));
                }
                if ((ds.Tables["sfc_morouting"] != null)) {
                    base.Tables.Add(new sfc_moroutingDataTable(ds.Tables["sfc_morouting"]));
                }
                if ((ds.Tables["sfc_moroutingdetail"] != null)) {
                    base.Tables.Add(new sfc_moroutingdetailDataTable(ds.Tables["sfc_moroutingdetail"]));
                }
                if ((ds.Tables["sfc_moroutinginsp"] != null)) {
                    base.Tables.Add(new sfc_moroutinginspDataTable(ds.Tables["sfc_moroutinginsp"]));
                }
                if ((ds.Tables["sfc_moroutingres"] != null)) {
                    base.Tables.Add(new sfc_moroutingresDataTable(ds.Tables["sfc_moroutingres"]));
                }
                if ((ds.Tables["sfc_moroutingshift"] != null)) {
                    base.Tables.Add(new sfc_moroutingshiftDataTable(ds.Tables["sfc_moroutingshift"]));
                }
                if ((ds.Tables["sfc_workhrnote"] != null)) {
                    base.Tables.Add(new sfc_workhrnoteDataTable(ds.Tables["sfc_workhrnote"]));
                }
                if ((ds.Tables["sfc_workhrnotesum"] != null)) {
                    base.Tables.Add(new sfc_workhrnotesumDataTable(ds.Tables["sfc_workhrnotesum"]));
                }
                if ((ds.Tables["sfc_workhrnotereason"] != null)) {
                    base.Tables.Add(new sfc_workhrnotereasonDataTable(ds.Tables["sfc_workhrnotereason"]));
                }
                if ((ds.Tables["sfc_workhrnotedetail"] != null)) {
                    base.Tables.Add(new sfc_workhrnotedetailDataTable(ds.Tables["sfc_workhrnotedetail"]));
                }
                if ((ds.Tables["mom_remorder"] != null)) {
                    base.Tables.Add(new mom_remorderDataTable(ds.Tables["mom_remorder"]));
                }
                // DataSet-level settings are copied before the merge so that the merged tables,
                // and the constraint checks during the merge, follow the serialized name,
                // namespace, locale, case rule and EnforceConstraints value.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add fills the empty typed wrappers with the
                // scratch set's columns and constraints, and brings over its relations and any
                // tables not wrapped above. Passing false means incoming values are not preserved
                // over existing changes, which is harmless here since this instance starts empty.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds every typed table and relation field, and each table's column fields. The
                // column fields were still null because the copy constructor added no columns.
                this.InitVars();
            }
            else {
                // ExcludeSchema case: the schema string is read straight into this instance
                // instead of going through the scratch set and typed wrappers.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized rows only after the schema exists, so every row finds its table
            // and columns.
            this.GetSerializationData(info, context);
            // The handler is attached last, so the tables, relations and rows created during
            // deserialization do not reach SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        /// <summary>
        /// Typed access to mom_morder, returning the field InitVars bound, or null when the set has
        /// no such table. Browsable(false) hides it from property grids. Content visibility makes
        /// design-time serialization write the table's contents rather than the property itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_morderDataTable mom_morder {
            get {
                return this.tablemom_morder;
            }
        }
        
        /// <summary>
        /// Typed access to mom_order; indexing the returned table gives mom_orderRow objects, so
        /// callers get MoId, MoCode and the audit columns without casts.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_orderDataTable mom_order {
            get {
                return this.tablemom_order;
            }
        }
        
        /// <summary>
        /// Typed access to mom_orderdetail, bound by name in InitVars and null when absent, like
        /// every table property here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_orderdetailDataTable mom_orderdetail {
            get {
                return this.tablemom_orderdetail;
            }
        }
        
        /// <summary>
        /// Typed access to mom_mormk; it returns whatever object InitVars cast from base.Tables,
        /// with no lookup of its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_mormkDataTable mom_mormk {
            get {
                return this.tablemom_mormk;
            }
        }
        
        /// <summary>
        /// Typed access to mom_moallocate. Its FindByAllocateId looks rows up by the AllocateId
        /// primary key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_moallocateDataTable mom_moallocate {
            get {
                return this.tablemom_moallocate;
            }
        }
        
        /// <summary>
        /// Typed access to mom_moallocatesub. Rows are found by their Guid key through
        /// FindByMoallocateSubId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_moallocatesubDataTable mom_moallocatesub {
            get {
                return this.tablemom_moallocatesub;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_optransform, returning the cached field unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_optransformDataTable sfc_optransform {
            get {
                return this.tablesfc_optransform;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_morouting; its row-change events use the sfc_moroutingRowChangeEvent
        /// arguments, which carry the typed row and the action.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_moroutingDataTable sfc_morouting {
            get {
                return this.tablesfc_morouting;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_moroutingdetail, returning the cached field unchanged.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_moroutingdetailDataTable sfc_moroutingdetail {
            get {
                return this.tablesfc_moroutingdetail;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_moroutinginsp, keyed by MoRoutingInspId. Its row events are raised
        /// through private handler fields rather than field-like events.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_moroutinginspDataTable sfc_moroutinginsp {
            get {
                return this.tablesfc_moroutinginsp;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_moroutingres, keyed by MoRoutingResId, with FindByMoRoutingResId for
        /// lookups.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_moroutingresDataTable sfc_moroutingres {
            get {
                return this.tablesfc_moroutingres;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_moroutingshift, keyed by MoRoutingShiftId, with
        /// FindByMoRoutingShiftId for lookups.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_moroutingshiftDataTable sfc_moroutingshift {
            get {
                return this.tablesfc_moroutingshift;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_workhrnote. Its four row events are declared with explicit add and
        /// remove accessors over private handler fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_workhrnoteDataTable sfc_workhrnote {
            get {
                return this.tablesfc_workhrnote;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_workhrnotesum, keyed by WorkHrSumId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_workhrnotesumDataTable sfc_workhrnotesum {
            get {
                return this.tablesfc_workhrnotesum;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_workhrnotereason, keyed by WorkHrReasonDId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_workhrnotereasonDataTable sfc_workhrnotereason {
            get {
                return this.tablesfc_workhrnotereason;
            }
        }
        
        /// <summary>
        /// Typed access to sfc_workhrnotedetail, keyed by WorkHrDId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sfc_workhrnotedetailDataTable sfc_workhrnotedetail {
            get {
                return this.tablesfc_workhrnotedetail;
            }
        }
        
        /// <summary>
        /// Typed access to mom_remorder, keyed by MoDId; FindByMoDId on it returns at most one row.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public mom_remorderDataTable mom_remorder {
            get {
                return this.tablemom_remorder;
            }
        }
        
        /// <summary>
        /// Unlike the table properties, this one is browsable and designer-visible, so the
        /// serialization mode can be set at design time. The setter only stores the value; it
        /// affects later writes, not data already read.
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
        /// Hides the base Tables property only to mark it Hidden for design-time serialization. It
        /// returns the same collection, so typed fields and this collection always point at the
        /// same table objects.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        /// <summary>
        /// Hides the base Relations property, as with Tables, and returns the same collection the
        /// relation fields were bound from.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            MOrderDs cln = ((MOrderDs)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset removes all existing tables and relations first, so the typed wrappers
                // added next do not collide with same-named tables from before.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // Reads both schema and data into a scratch plain DataSet; the typed wrappers
                // below receive the rows through the merge.
                ds.ReadXml(reader);
                // Same wrapping as in the deserialization constructor: each known table name found
                // gets a typed, column-less wrapper, and names missing from the XML are skipped.
                if ((ds.Tables["mom_morder"] != null)) {
                    base.Tables.Add(new mom_morderDataTable(ds.Tables["mom_morder"]));
                }
                if ((ds.Tables["mom_order"] != null)) {
                    base.Tables.Add(new mom_orderDataTable(ds.Tables["mom_order"]));
                }
                if ((ds.Tables["mom_orderdetail"] != null)) {
                    base.Tables.Add(new mom_orderdetailDataTable(ds.Tables["mom_orderdetail"]));
                }
                if ((ds.Tables["mom_mormk"] != null)) {
                    base.Tables.Add(new mom_mormkDataTable(ds.Tables["mom_mormk"]));
                }
                if ((ds.Tables["mom_moallocate"] != null)) {
                    base.Tables.Add(new mom_moallocateDataTable(ds.Tables["mom_moallocate"]));
                }
                if ((ds.Tables["mom_moallocatesub"] != null)) {
                    base.Tables.Add(new mom_moallocatesubDataTable(ds.Tables["mom_moallocatesub"]));
                }
                if ((ds.Tables["sfc_optransform"] != null)) {
                    base.Tables.Add(new sfc_optransformDataTable(ds.Tables["sfc_optransform"]));
                }
                if ((ds.Tables["sfc_morouting"] != null)) {
                    base.Tables.Add(new sfc_moroutingDataTable(ds.Tables["sfc_morouting"]));
                }
                if ((ds.Tables["sfc_moroutingdetail"] != null)) {
                    base.Tables.Add(new sfc_moroutingdetailDataTable(ds.Tables["sfc_moroutingdetail"]));
                }
                if ((ds.Tables["sfc_moroutinginsp"] != null)) {
                    base.Tables.Add(new sfc_moroutinginspDataTable(ds.Tables["sfc_moroutinginsp"]));
                }
                if ((ds.Tables["sfc_moroutingres"] != null)) {
                    base.Tables.Add(new sfc_moroutingresDataTable(ds.Tables["sfc_moroutingres"]));
                }
                if ((ds.Tables["sfc_moroutingshift"] != null)) {
                    base.Tables.Add(new sfc_moroutingshiftDataTable(ds.Tables["sfc_moroutingshift"]));
                }
                if ((ds.Tables["sfc_workhrnote"] != null)) {
                    base.Tables.Add(new sfc_workhrnoteDataTable(ds.Tables["sfc_workhrnote"]));
                }
                if ((ds.Tables["sfc_workhrnotesum"] != null)) {
                    base.Tables.Add(new sfc_workhrnotesumDataTable(ds.Tables["sfc_workhrnotesum"]));
                }
                if ((ds.Tables["sfc_workhrnotereason"] != null)) {
                    base.Tables.Add(new sfc_workhrnotereasonDataTable(ds.Tables["sfc_workhrnotereason"]));
                }
                if ((ds.Tables["sfc_workhrnotedetail"] != null)) {
                    base.Tables.Add(new sfc_workhrnotedetailDataTable(ds.Tables["sfc_workhrnotedetail"]));
                }
                if ((ds.Tables["mom_remorder"] != null)) {
                    base.Tables.Add(new mom_remorderDataTable(ds.Tables["mom_remorder"]));
                }
                // Copies DataSet-level settings so the merge and later constraint checks use the
                // values read from the XML.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge adds the columns, constraints and relations to the wrappers and copies the
                // rows. Tables with names not wrapped above arrive as plain DataTables, which
                // InitVars then leaves out of the typed fields.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Rebinds every typed table field, every relation field and every column field,
                // because Reset and the merge replaced all of them.
                this.InitVars();
            }
            else {
                // ExcludeSchema case: the XML holds only data, so it is read straight into the
                // existing tables, after which InitVars rebinds the fields.
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // Rewinds the stream after writing. Without this the parse would start at the end and
            // find no schema to read.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // A null lookup result casts to null without error, so a missing table just leaves its
            // field null and skips its InitVars.
            this.tablemom_morder = ((mom_morderDataTable)(base.Tables["mom_morder"]));
            // The binary deserialization path passes false, because there each typed table has
            // already bound its columns in its own serialization constructor.
            if ((initTable == true)) {
                if ((this.tablemom_morder != null)) {
                    this.tablemom_morder.InitVars();
                }
            }
            this.tablemom_order = ((mom_orderDataTable)(base.Tables["mom_order"]));
            if ((initTable == true)) {
                if ((this.tablemom_order != null)) {
                    this.tablemom_order.InitVars();
                }
            }
            this.tablemom_orderdetail = ((mom_orderdetailDataTable)(base.Tables["mom_orderdetail"]));
            if ((initTable == true)) {
                if ((this.tablemom_orderdetail != null)) {
                    this.tablemom_orderdetail.InitVars();
                }
            }
            this.tablemom_mormk = ((mom_mormkDataTable)(base.Tables["mom_mormk"]));
            if ((initTable == true)) {
                if ((this.tablemom_mormk != null)) {
                    this.tablemom_mormk.InitVars();
                }
            }
            this.tablemom_moallocate = ((mom_moallocateDataTable)(base.Tables["mom_moallocate"]));
            if ((initTable == true)) {
                if ((this.tablemom_moallocate != null)) {
                    this.tablemom_moallocate.InitVars();
                }
            }
            this.tablemom_moallocatesub = ((mom_moallocatesubDataTable)(base.Tables["mom_moallocatesub"]));
            if ((initTable == true)) {
                if ((this.tablemom_moallocatesub != null)) {
                    this.tablemom_moallocatesub.InitVars();
                }
            }
            this.tablesfc_optransform = ((sfc_optransformDataTable)(base.Tables["sfc_optransform"]));
            if ((initTable == true)) {
                if ((this.tablesfc_optransform != null)) {
                    this.tablesfc_optransform.InitVars();
                }
            }
            this.tablesfc_morouting = ((sfc_moroutingDataTable)(base.Tables["sfc_morouting"]));
            if ((initTable == true)) {
                if ((this.tablesfc_morouting != null)) {
                    this.tablesfc_morouting.InitVars();
                }
            }
            this.tablesfc_moroutingdetail = ((sfc_moroutingdetailDataTable)(base.Tables["sfc_moroutingdetail"]));
            if ((initTable == true)) {
                if ((this.tablesfc_moroutingdetail != null)) {
                    this.tablesfc_moroutingdetail.InitVars();
                }
            }
            this.tablesfc_moroutinginsp = ((sfc_moroutinginspDataTable)(base.Tables["sfc_moroutinginsp"]));
            if ((initTable == true)) {
                if ((this.tablesfc_moroutinginsp != null)) {
                    this.tablesfc_moroutinginsp.InitVars();
                }
            }
            this.tablesfc_moroutingres = ((sfc_moroutingresDataTable)(base.Tables["sfc_moroutingres"]));
            if ((initTable == true)) {
                if ((this.tablesfc_moroutingres != null)) {
                    this.tablesfc_moroutingres.InitVars();
                }
            }
            this.tablesfc_moroutingshift = ((sfc_moroutingshiftDataTable)(base.Tables["sfc_moroutingshift"]));
            if ((initTable == true)) {
                if ((this.tablesfc_moroutingshift != null)) {
                    this.tablesfc_moroutingshift.InitVars();
                }
            }
            this.tablesfc_workhrnote = ((sfc_workhrnoteDataTable)(base.Tables["sfc_workhrnote"]));
            if ((initTable == true)) {
                if ((this.tablesfc_workhrnote != null)) {
                    this.tablesfc_workhrnote.InitVars();
                }
            }
            this.tablesfc_workhrnotesum = ((sfc_workhrnotesumDataTable)(base.Tables["sfc_workhrnotesum"]));
            if ((initTable == true)) {
                if ((this.tablesfc_workhrnotesum != null)) {
                    this.tablesfc_workhrnotesum.InitVars();
                }
            }
            this.tablesfc_workhrnotereason = ((sfc_workhrnotereasonDataTable)(base.Tables["sfc_workhrnotereason"]));
            if ((initTable == true)) {
                if ((this.tablesfc_workhrnotereason != null)) {
                    this.tablesfc_workhrnotereason.InitVars();
                }
            }
            this.tablesfc_workhrnotedetail = ((sfc_workhrnotedetailDataTable)(base.Tables["sfc_workhrnotedetail"]));
            if ((initTable == true)) {
                if ((this.tablesfc_workhrnotedetail != null)) {
                    this.tablesfc_workhrnotedetail.InitVars();
                }
            }
            this.tablemom_remorder = ((mom_remorderDataTable)(base.Tables["mom_remorder"]));
            if ((initTable == true)) {
                if ((this.tablemom_remorder != null)) {
                    this.tablemom_remorder.InitVars();
                }
            }
            // Relations are bound after all tables. Each lookup is by exact name, and a missing
            // name gives null, not an exception.
            this.relationmom_orderdetailmom_morder = this.Relations["mom_orderdetailmom_morder"];
            this.relationmom_ordermom_orderdetail = this.Relations["mom_ordermom_orderdetail"];
            this.relationmom_orderdetailmom_mormk = this.Relations["mom_orderdetailmom_mormk"];
            this.relationmom_orderdetailmom_moallocate = this.Relations["mom_orderdetailmom_moallocate"];
            this.relationmom_moallocatemom_moallocatesub = this.Relations["mom_moallocatemom_moallocatesub"];
            this.relationmom_ordersfc_optransform = this.Relations["mom_ordersfc_optransform"];
            this.relationmom_ordersfc_morouting = this.Relations["mom_ordersfc_morouting"];
            this.relationsfc_moroutingsfc_moroutingdetail = this.Relations["sfc_moroutingsfc_moroutingdetail"];
            this.relationsfc_moroutingdetail_sfc_moroutinginsp = this.Relations["sfc_moroutingdetail_sfc_moroutinginsp"];
            this.relationsfc_moroutingdetailsfc_moroutinginsp = this.Relations["sfc_moroutingdetailsfc_moroutinginsp"];
            this.relationsfc_moroutingdetailsfc_moroutingres = this.Relations["sfc_moroutingdetailsfc_moroutingres"];
            this.relationsfc_moroutingdetailsfc_moroutingshift = this.Relations["sfc_moroutingdetailsfc_moroutingshift"];
            this.relationmom_ordersfc_workhrnote = this.Relations["mom_ordersfc_workhrnote"];
            this.relationsfc_workhrnotesfc_workhrnotesum = this.Relations["sfc_workhrnotesfc_workhrnotesum"];
            this.relationsfc_workhrnotesumsfc_workhrnotereason = this.Relations["sfc_workhrnotesumsfc_workhrnotereason"];
            this.relationsfc_workhrnotereasonsfc_workhrnotedetail = this.Relations["sfc_workhrnotereasonsfc_workhrnotedetail"];
            // The last relation lookup. After this line every table and relation field reflects
            // the current contents of the two collections.
            this.relationmom_orderdetail_mom_remorder = this.Relations["mom_orderdetail_mom_remorder"];
        }
        
        public partial class mom_morderDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DueDateColumn {
                get {
                    return this.columnDueDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_morderRow this[int index] {
                get {
                    return ((mom_morderRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_morderRow(mom_morderRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_morderRow FindByMoDId(int MoDId) {
                return ((mom_morderRow)(this.Rows.Find(new object[] {
                            MoDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_morderDataTable cln = ((mom_morderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_morderDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoDId = base.Columns["MoDId"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                // A UniqueConstraint with isPrimaryKey true both enforces distinct MoDId values
                // and sets the table's PrimaryKey, which is what lets FindByMoDId use Rows.Find.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoDId}, true));
                // MoDId may not be DBNull once a row is in the table. This is why the row's MoDId
                // getter has no null handling.
                this.columnMoDId.AllowDBNull = false;
                this.columnMoDId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_morderRow Newmom_morderRow() {
                return ((mom_morderRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_morderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_morderRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mom_morderRowChanged != null)) {
                    this.mom_morderRowChanged(this, new mom_morderRowChangeEvent(((mom_morderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_morderRowChanging != null)) {
                    this.mom_morderRowChanging(this, new mom_morderRowChangeEvent(((mom_morderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_morderRowDeleted != null)) {
                    this.mom_morderRowDeleted(this, new mom_morderRowChangeEvent(((mom_morderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_morderRowDeleting != null)) {
                    this.mom_morderRowDeleting(this, new mom_morderRowChangeEvent(((mom_morderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_morderRow(mom_morderRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
                xs.Add(ds.GetSchemaSerializable());
                // The first slot accepts elements from the XML Schema namespace, from 0 up to
                // decimal.MaxValue of them, which the XmlSchemaAny treats as unbounded; this is
                // where an inline schema can appear.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second slot requires at least one element from the diffgram namespace, since
                // MinOccurs is 1, and its contents are validated laxly.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Fixes the namespace attribute to the DataSet's Namespace, so the type names the
                // same namespace as the schema added to xs.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                // Fixes tableTypeName to the class name, mom_morderDataTable, so the type states
                // which typed table it stands for.
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "mom_morderDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        public partial class mom_morderRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tablemom_morder.MoDIdColumn]));
                }
                set {
                    this[this.tablemom_morder.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_morder.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original cast failure is kept as the inner exception.
                        throw new global::System.Data.StrongTypingException("The value for column \'StartDate\' in table \'mom_morder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_morder.StartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tablemom_morder.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tablemom_morder.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_morder.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DueDate\' in table \'mom_morder\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_morder.DueDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tablemom_morder.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tablemom_morder.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The owning table, cached once in the constructor so each accessor reaches the column
            /// properties without casting Table again.
            /// </summary>
            private mom_morderDataTable tablemom_morder;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_morderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemom_morder = ((mom_morderDataTable)(this.Table));
            }
        }
        
        /// <summary>
        /// Signature of the typed row-change events of mom_morder; the arguments carry the typed
        /// row and the action.
        /// </summary>
        public delegate void mom_morderRowChangeEventHandler(object sender, mom_morderRowChangeEvent e);
        
        
        public partial class mom_orderDataTable {
            /// <summary>
            /// Bound to the MoId column, the int primary key of mom_order, and the only column of
            /// this table with AllowDBNull false.
            /// </summary>
            private global::System.Data.DataColumn columnMoId;
            
            /// <summary>
            /// Bound to MoCode, a nullable string column; the row reads it through MoCode and
            /// checks it with IsMoCodeNull.
            /// </summary>
            private global::System.Data.DataColumn columnMoCode;
            
            /// <summary>
            /// Bound to CreateDate, a nullable DateTime column.
            /// </summary>
            private global::System.Data.DataColumn columnCreateDate;
            
            /// <summary>
            /// Bound to CreateUser, a nullable string column.
            /// </summary>
            private global::System.Data.DataColumn columnCreateUser;
            
            /// <summary>
            /// Bound to ModifyDate, a nullable DateTime column.
            /// </summary>
            private global::System.Data.DataColumn columnModifyDate;
            
            /// <summary>
            /// Bound to ModifyUser, a nullable string column.
            /// </summary>
            private global::System.Data.DataColumn columnModifyUser;
            
            /// <summary>
            /// Bound to UpdCount, a nullable int column; its row getter throws
            /// StrongTypingException when the value is DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnUpdCount;
            
            /// <summary>
            /// Bound to Define1, the first of sixteen Define columns. Define1 to Define3 are
            /// strings.
            /// </summary>
            private global::System.Data.DataColumn columnDefine1;
            
            private global::System.Data.DataColumn columnDefine2;
            
            private global::System.Data.DataColumn columnDefine3;
            
            /// <summary>
            /// Bound to Define4, a DateTime column, unlike the string columns before it.
            /// </summary>
            private global::System.Data.DataColumn columnDefine4;
            
            /// <summary>
            /// Bound to Define5, an int column.
            /// </summary>
            private global::System.Data.DataColumn columnDefine5;
            
            /// <summary>
            /// Bound to Define6, a second DateTime column.
            /// </summary>
            private global::System.Data.DataColumn columnDefine6;
            
            /// <summary>
            /// Bound to Define7, a double column.
            /// </summary>
            private global::System.Data.DataColumn columnDefine7;
            
            /// <summary>
            /// Bound to Define8, a string column; Define8 through Define14 are all strings.
            /// </summary>
            private global::System.Data.DataColumn columnDefine8;
            
            private global::System.Data.DataColumn columnDefine9;
            
            private global::System.Data.DataColumn columnDefine10;
            
            private global::System.Data.DataColumn columnDefine11;
            
            private global::System.Data.DataColumn columnDefine12;
            
            private global::System.Data.DataColumn columnDefine13;
            
            private global::System.Data.DataColumn columnDefine14;
            
            /// <summary>
            /// Bound to Define15, an int column.
            /// </summary>
            private global::System.Data.DataColumn columnDefine15;
            
            /// <summary>
            /// Bound to Define16, a double column, the last of the Define series.
            /// </summary>
            private global::System.Data.DataColumn columnDefine16;
            
            /// <summary>
            /// Bound to VTid, a nullable int column and the last of the 24 columns InitClass adds.
            /// </summary>
            private global::System.Data.DataColumn columnVTid;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderDataTable() {
                this.TableName = "mom_order";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_orderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are set only when the source table differs
                // from its own DataSet. Otherwise this table keeps inheriting from the DataSet it
                // joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string form. For example, a table culture en-US in
                // a set whose culture is zh-CN differs, so the table keeps en-US explicitly.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected mom_orderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateUserColumn {
                get {
                    return this.columnCreateUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyDateColumn {
                get {
                    return this.columnModifyDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyUserColumn {
                get {
                    return this.columnModifyUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdCountColumn {
                get {
                    return this.columnUpdCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define1Column {
                get {
                    return this.columnDefine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define2Column {
                get {
                    return this.columnDefine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define3Column {
                get {
                    return this.columnDefine3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define4Column {
                get {
                    return this.columnDefine4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define5Column {
                get {
                    return this.columnDefine5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define6Column {
                get {
                    return this.columnDefine6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define7Column {
                get {
                    return this.columnDefine7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define8Column {
                get {
                    return this.columnDefine8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define9Column {
                get {
                    return this.columnDefine9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define10Column {
                get {
                    return this.columnDefine10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define11Column {
                get {
                    return this.columnDefine11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define12Column {
                get {
                    return this.columnDefine12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define13Column {
                get {
                    return this.columnDefine13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define14Column {
                get {
                    return this.columnDefine14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define15Column {
                get {
                    return this.columnDefine15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define16Column {
                get {
                    return this.columnDefine16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow this[int index] {
                get {
                    return ((mom_orderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Field-like event raised from OnRowChanging once the base handling is done.
            /// </summary>
            public event mom_orderRowChangeEventHandler mom_orderRowChanging;
            
            /// <summary>
            /// Field-like event raised from OnRowChanged once the base handling is done.
            /// </summary>
            public event mom_orderRowChangeEventHandler mom_orderRowChanged;
            
            /// <summary>
            /// Holds the subscribers of mom_orderRowDeleting, combined by the explicit accessors
            /// below; it is null while nobody is subscribed.
            /// </summary>
            private mom_orderRowChangeEventHandler mom_orderRowDeletingHandler;
            
            /// <summary>
            /// Explicit accessors that add or remove subscribers on the private handler field
            /// rather than on compiler-made storage.
            /// </summary>
            public event mom_orderRowChangeEventHandler mom_orderRowDeleting {
                add {
                    this.mom_orderRowDeletingHandler += value;
                }
                remove {
                    this.mom_orderRowDeletingHandler -= value;
                }
            }
            
            /// <summary>
            /// Holds the subscribers of mom_orderRowDeleted, combined by the accessors below.
            /// </summary>
            private mom_orderRowChangeEventHandler mom_orderRowDeletedHandler;
            
            /// <summary>
            /// Explicit accessors that add or remove subscribers on mom_orderRowDeletedHandler.
            /// </summary>
            public event mom_orderRowChangeEventHandler mom_orderRowDeleted {
                add {
                    this.mom_orderRowDeletedHandler += value;
                }
                remove {
                    this.mom_orderRowDeletedHandler -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_orderRow(mom_orderRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow FindByMoId(int MoId) {
                return ((mom_orderRow)(this.Rows.Find(new object[] {
                            MoId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_orderDataTable cln = ((mom_orderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_orderDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoId = base.Columns["MoId"];
                this.columnMoCode = base.Columns["MoCode"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnModifyDate = base.Columns["ModifyDate"];
                this.columnModifyUser = base.Columns["ModifyUser"];
                this.columnUpdCount = base.Columns["UpdCount"];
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
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoCode = new global::System.Data.DataColumn("MoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoCode);
                this.columnCreateDate = new global::System.Data.DataColumn("CreateDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateDate);
                this.columnCreateUser = new global::System.Data.DataColumn("CreateUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateUser);
                this.columnModifyDate = new global::System.Data.DataColumn("ModifyDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyDate);
                this.columnModifyUser = new global::System.Data.DataColumn("ModifyUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyUser);
                this.columnUpdCount = new global::System.Data.DataColumn("UpdCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdCount);
                this.columnDefine1 = new global::System.Data.DataColumn("Define1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine1);
                this.columnDefine2 = new global::System.Data.DataColumn("Define2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine2);
                this.columnDefine3 = new global::System.Data.DataColumn("Define3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine3);
                // Define4 is declared as DateTime, so values written through the row's Define4
                // setter must be dates.
                this.columnDefine4 = new global::System.Data.DataColumn("Define4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine4);
                this.columnDefine5 = new global::System.Data.DataColumn("Define5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine5);
                this.columnDefine6 = new global::System.Data.DataColumn("Define6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine6);
                this.columnDefine7 = new global::System.Data.DataColumn("Define7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine7);
                this.columnDefine8 = new global::System.Data.DataColumn("Define8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine8);
                this.columnDefine9 = new global::System.Data.DataColumn("Define9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine9);
                this.columnDefine10 = new global::System.Data.DataColumn("Define10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine10);
                this.columnDefine11 = new global::System.Data.DataColumn("Define11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine11);
                this.columnDefine12 = new global::System.Data.DataColumn("Define12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine12);
                this.columnDefine13 = new global::System.Data.DataColumn("Define13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine13);
                this.columnDefine14 = new global::System.Data.DataColumn("Define14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine14);
                this.columnDefine15 = new global::System.Data.DataColumn("Define15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine15);
                this.columnDefine16 = new global::System.Data.DataColumn("Define16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine16);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                // A primary-key UniqueConstraint on MoId sets PrimaryKey, which FindByMoId needs
                // for Rows.Find.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoId}, true));
                // MoId must hold a value before the row is added to the table.
                this.columnMoId.AllowDBNull = false;
                this.columnMoId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow Newmom_orderRow() {
                return ((mom_orderRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_orderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_orderRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mom_orderRowChanged != null)) {
                    this.mom_orderRowChanged(this, new mom_orderRowChangeEvent(((mom_orderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_orderRowChanging != null)) {
                    this.mom_orderRowChanging(this, new mom_orderRowChangeEvent(((mom_orderRow)(e.Row)), e.Action));
                }
            }
        }
        
        public partial class mom_orderRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    return ((int)(this[this.tablemom_order.MoIdColumn]));
                }
                set {
                    this[this.tablemom_order.MoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.MoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MoCode\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.MoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoCodeNull() {
                return this.IsNull(this.tablemom_order.MoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoCodeNull() {
                this[this.tablemom_order.MoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_order.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreateDate\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreateUser\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_order.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModifyDate\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModifyUser\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.ModifyUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tablemom_order.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UpdCount\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.UpdCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define1\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define2\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define3\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_order.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define4\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tablemom_order.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define5\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_order.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define6\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tablemom_order.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define7\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tablemom_order.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define8\' in table \'mom_order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablemom_order.Define8Column] = value;
                }
            }
            
            /// <summary>
            /// The owning table, cached once so the accessors need no repeated cast of Table.
            /// </summary>
            private mom_orderDataTable tablemom_order;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_orderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemom_order = ((mom_orderDataTable)(this.Table));
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of mom_order.
        /// </summary>
        public delegate void mom_orderRowChangeEventHandler(object sender, mom_orderRowChangeEvent e);
        
        
        public partial class mom_orderdetailDataTable {
            /// <summary>
            /// Private handler lists for the row events of mom_orderdetail, typed by the delegate
            /// declared after this class. As delegate fields they start null.
            /// </summary>
            private mom_orderdetailRowChangeEventHandler mom_orderdetailRowChangingHandler;
            
            private mom_orderdetailRowChangeEventHandler mom_orderdetailRowChangedHandler;
            
            private mom_orderdetailRowChangeEventHandler mom_orderdetailRowDeletingHandler;
            
            private mom_orderdetailRowChangeEventHandler mom_orderdetailRowDeletedHandler;
        }
        
        /// <summary>
        /// Signature of the typed row events of mom_orderdetail.
        /// </summary>
        public delegate void mom_orderdetailRowChangeEventHandler(object sender, mom_orderdetailRowChangeEvent e);
        
        
        public partial class mom_mormkDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh MOrderDs is built on every call only to obtain the full schema.
                MOrderDs ds = new MOrderDs();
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
                // The only value that differs between the tables' schema methods is this type
                // name.
                attribute2.FixedValue = "mom_mormkDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of mom_mormk.
        /// </summary>
        public delegate void mom_mormkRowChangeEventHandler(object sender, mom_mormkRowChangeEvent e);
        
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class mom_moallocateDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Bound to AllocateId, the int primary key of mom_moallocate, and the only column with
            /// AllowDBNull false.
            /// </summary>
            private global::System.Data.DataColumn columnAllocateId;
            
            /// <summary>
            /// Bound to MoDId, a nullable int column of the allocation rows.
            /// </summary>
            private global::System.Data.DataColumn columnMoDId;
            
            /// <summary>
            /// Bound to SortSeq, a nullable int.
            /// </summary>
            private global::System.Data.DataColumn columnSortSeq;
            
            /// <summary>
            /// Bound to OpSeq, declared as a string, not an int.
            /// </summary>
            private global::System.Data.DataColumn columnOpSeq;
            
            /// <summary>
            /// Bound to ComponentId, a nullable int.
            /// </summary>
            private global::System.Data.DataColumn columnComponentId;
            
            /// <summary>
            /// Bound to FVFlag, a byte column.
            /// </summary>
            private global::System.Data.DataColumn columnFVFlag;
            
            /// <summary>
            /// Bound to BaseQtyN, a decimal column.
            /// </summary>
            private global::System.Data.DataColumn columnBaseQtyN;
            
            /// <summary>
            /// Bound to BaseQtyD, a decimal column.
            /// </summary>
            private global::System.Data.DataColumn columnBaseQtyD;
            
            /// <summary>
            /// Bound to ParentScrap, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnParentScrap;
            
            /// <summary>
            /// Bound to CompScrap, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnCompScrap;
            
            /// <summary>
            /// Bound to Qty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnQty;
            
            /// <summary>
            /// Bound to IssQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnIssQty;
            
            /// <summary>
            /// Bound to DeclaredQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnDeclaredQty;
            
            /// <summary>
            /// Bound to StartDemDate, a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnStartDemDate;
            
            /// <summary>
            /// Bound to EndDemDate, a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnEndDemDate;
            
            /// <summary>
            /// Bound to WhCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnWhCode;
            
            /// <summary>
            /// Bound to LotNo, a string.
            /// </summary>
            private global::System.Data.DataColumn columnLotNo;
            
            /// <summary>
            /// Bound to WIPType, a byte.
            /// </summary>
            private global::System.Data.DataColumn columnWIPType;
            
            /// <summary>
            /// Bound to ByproductFlag, a bool column; since nulls are allowed it can also hold
            /// DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnByproductFlag;
            
            /// <summary>
            /// Bound to QcFlag, a bool column that also allows DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnQcFlag;
            
            /// <summary>
            /// Bound to Offset, a short, the only 16-bit integer column of this table.
            /// </summary>
            private global::System.Data.DataColumn columnOffset;
            
            /// <summary>
            /// Bound to InvCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnInvCode;
            
            /// <summary>
            /// Bound to Free1, first of ten string columns Free1 to Free10.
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
            /// Bound to OpComponentId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnOpComponentId;
            
            /// <summary>
            /// Bound to Define22; Define22 to Define25 are strings.
            /// </summary>
            private global::System.Data.DataColumn columnDefine22;
            
            private global::System.Data.DataColumn columnDefine23;
            
            private global::System.Data.DataColumn columnDefine24;
            
            private global::System.Data.DataColumn columnDefine25;
            
            /// <summary>
            /// Bound to Define26; Define26 and Define27 are doubles.
            /// </summary>
            private global::System.Data.DataColumn columnDefine26;
            
            private global::System.Data.DataColumn columnDefine27;
            
            /// <summary>
            /// Bound to Define28; Define28 to Define33 are strings.
            /// </summary>
            private global::System.Data.DataColumn columnDefine28;
            
            private global::System.Data.DataColumn columnDefine29;
            
            private global::System.Data.DataColumn columnDefine30;
            
            private global::System.Data.DataColumn columnDefine31;
            
            /// <summary>
            /// Bound to Define34; Define34 and Define35 are ints.
            /// </summary>
            private global::System.Data.DataColumn columnDefine32;
            
            private global::System.Data.DataColumn columnDefine33;
            
            /// <summary>
            /// Bound to Define36; Define36 and Define37 are DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnDefine34;
            
            private global::System.Data.DataColumn columnDefine35;
            
            private global::System.Data.DataColumn columnDefine36;
            
            private global::System.Data.DataColumn columnDefine37;
            
            /// <summary>
            /// Bound to AuxUnitCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            /// <summary>
            /// Bound to ChangeRate, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnChangeRate;
            
            /// <summary>
            /// Bound to AuxBaseQtyN, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnAuxBaseQtyN;
            
            /// <summary>
            /// Bound to AuxQty, a decimal and the last of the 53 columns.
            /// </summary>
            private global::System.Data.DataColumn columnAuxQty;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocateDataTable() {
                this.TableName = "mom_moallocate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_moallocateDataTable(global::System.Data.DataTable table) {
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
            protected mom_moallocateDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllocateIdColumn {
                get {
                    return this.columnAllocateId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocateRow this[int index] {
                get {
                    return ((mom_moallocateRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Field-like typed events, raised from the four row-event overrides below when
            /// subscribers exist.
            /// </summary>
            public event mom_moallocateRowChangeEventHandler mom_moallocateRowChanging;
            
            public event mom_moallocateRowChangeEventHandler mom_moallocateRowChanged;
            
            public event mom_moallocateRowChangeEventHandler mom_moallocateRowDeleting;
            
            public event mom_moallocateRowChangeEventHandler mom_moallocateRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_moallocateRow(mom_moallocateRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocateRow FindByAllocateId(int AllocateId) {
                return ((mom_moallocateRow)(this.Rows.Find(new object[] {
                            AllocateId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_moallocateDataTable cln = ((mom_moallocateDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_moallocateDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAllocateId = base.Columns["AllocateId"];
                this.columnMoDId = base.Columns["MoDId"];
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAllocateId = new global::System.Data.DataColumn("AllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllocateId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnComponentId = new global::System.Data.DataColumn("ComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentId);
                // FVFlag is declared as byte, so values stored there must fit in 0 to 255.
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
                // Both ByproductFlag and QcFlag are bool columns that still allow DBNull, so each
                // has three possible states: true, false and DBNull.
                this.columnByproductFlag = new global::System.Data.DataColumn("ByproductFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByproductFlag);
                this.columnQcFlag = new global::System.Data.DataColumn("QcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcFlag);
                // Offset is a short, holding values from -32768 to 32767.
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
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnAuxBaseQtyN = new global::System.Data.DataColumn("AuxBaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxBaseQtyN);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                // The primary-key UniqueConstraint on AllocateId sets PrimaryKey, so
                // FindByAllocateId can use Rows.Find.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnAllocateId}, true));
                // AllocateId must be set before a row is added to the table.
                this.columnAllocateId.AllowDBNull = false;
                this.columnAllocateId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocateRow Newmom_moallocateRow() {
                return ((mom_moallocateRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_moallocateRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_moallocateRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mom_moallocateRowChanged != null)) {
                    this.mom_moallocateRowChanged(this, new mom_moallocateRowChangeEvent(((mom_moallocateRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_moallocateRowChanging != null)) {
                    this.mom_moallocateRowChanging(this, new mom_moallocateRowChangeEvent(((mom_moallocateRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_moallocateRowDeleted != null)) {
                    this.mom_moallocateRowDeleted(this, new mom_moallocateRowChangeEvent(((mom_moallocateRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_moallocateRowDeleting != null)) {
                    this.mom_moallocateRowDeleting(this, new mom_moallocateRowChangeEvent(((mom_moallocateRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_moallocateRow(mom_moallocateRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "mom_moallocateDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of mom_moallocate.
        /// </summary>
        public delegate void mom_moallocateRowChangeEventHandler(object sender, mom_moallocateRowChangeEvent e);
        
        
        public partial class mom_moallocatesubDataTable {
            /// <summary>
            /// Bound to MoallocateSubId, the Guid primary key, and the only column with AllowDBNull
            /// false.
            /// </summary>
            private global::System.Data.DataColumn columnMoallocateSubId;
            
            /// <summary>
            /// Bound to AllocateId, an int that matches the key type of mom_moallocate.
            /// </summary>
            private global::System.Data.DataColumn columnAllocateId;
            
            /// <summary>
            /// Bound to Sequence, an int.
            /// </summary>
            private global::System.Data.DataColumn columnSequence;
            
            /// <summary>
            /// Bound to PartId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnPartId;
            
            /// <summary>
            /// Bound to Factor, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnFactor;
            
            /// <summary>
            /// Bound to EffBegDate, a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnEffBegDate;
            
            /// <summary>
            /// Bound to EffEndDate, a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnEffEndDate;
            
            /// <summary>
            /// Bound to ReplaceFlag, a bool that also allows DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnReplaceFlag;
            
            /// <summary>
            /// Bound to InvCode, a string and the last of the nine columns.
            /// </summary>
            private global::System.Data.DataColumn columnInvCode;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatesubDataTable() {
                this.TableName = "mom_moallocatesub";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_moallocatesubDataTable(global::System.Data.DataTable table) {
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
            protected mom_moallocatesubDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoallocateSubIdColumn {
                get {
                    return this.columnMoallocateSubId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllocateIdColumn {
                get {
                    return this.columnAllocateId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartIdColumn {
                get {
                    return this.columnPartId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FactorColumn {
                get {
                    return this.columnFactor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EffBegDateColumn {
                get {
                    return this.columnEffBegDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EffEndDateColumn {
                get {
                    return this.columnEffEndDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceFlagColumn {
                get {
                    return this.columnReplaceFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatesubRow this[int index] {
                get {
                    return ((mom_moallocatesubRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Field-like typed events raised from the overrides further down.
            /// </summary>
            public event mom_moallocatesubRowChangeEventHandler mom_moallocatesubRowChanging;
            
            public event mom_moallocatesubRowChangeEventHandler mom_moallocatesubRowChanged;
            
            public event mom_moallocatesubRowChangeEventHandler mom_moallocatesubRowDeleting;
            
            public event mom_moallocatesubRowChangeEventHandler mom_moallocatesubRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_moallocatesubRow(mom_moallocatesubRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatesubRow FindByMoallocateSubId(global::System.Guid MoallocateSubId) {
                return ((mom_moallocatesubRow)(this.Rows.Find(new object[] {
                            MoallocateSubId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_moallocatesubDataTable cln = ((mom_moallocatesubDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_moallocatesubDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoallocateSubId = base.Columns["MoallocateSubId"];
                this.columnAllocateId = base.Columns["AllocateId"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnPartId = base.Columns["PartId"];
                this.columnFactor = base.Columns["Factor"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnReplaceFlag = base.Columns["ReplaceFlag"];
                this.columnInvCode = base.Columns["InvCode"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoallocateSubId = new global::System.Data.DataColumn("MoallocateSubId", typeof(global::System.Guid), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoallocateSubId);
                this.columnAllocateId = new global::System.Data.DataColumn("AllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllocateId);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                this.columnFactor = new global::System.Data.DataColumn("Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactor);
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                this.columnReplaceFlag = new global::System.Data.DataColumn("ReplaceFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceFlag);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                // The primary-key constraint on the Guid column makes Rows.Find in
                // FindByMoallocateSubId possible.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoallocateSubId}, true));
                // MoallocateSubId must be set before adding a row. DataColumn gives no automatic
                // Guid here, so the caller supplies one.
                this.columnMoallocateSubId.AllowDBNull = false;
                this.columnMoallocateSubId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatesubRow Newmom_moallocatesubRow() {
                return ((mom_moallocatesubRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_moallocatesubRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_moallocatesubRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mom_moallocatesubRowChanged != null)) {
                    this.mom_moallocatesubRowChanged(this, new mom_moallocatesubRowChangeEvent(((mom_moallocatesubRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_moallocatesubRowChanging != null)) {
                    this.mom_moallocatesubRowChanging(this, new mom_moallocatesubRowChangeEvent(((mom_moallocatesubRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_moallocatesubRowDeleted != null)) {
                    this.mom_moallocatesubRowDeleted(this, new mom_moallocatesubRowChangeEvent(((mom_moallocatesubRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_moallocatesubRowDeleting != null)) {
                    this.mom_moallocatesubRowDeleting(this, new mom_moallocatesubRowChangeEvent(((mom_moallocatesubRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_moallocatesubRow(mom_moallocatesubRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of mom_moallocatesub.
        /// </summary>
        public delegate void mom_moallocatesubRowChangeEventHandler(object sender, mom_moallocatesubRowChangeEvent e);
        
        
        public partial class sfc_optransformDataTable {
            /// <summary>
            /// Private handler lists for the row events of sfc_optransform; they start null.
            /// </summary>
            private sfc_optransformRowChangeEventHandler sfc_optransformRowChangingHandler;
            
            private sfc_optransformRowChangeEventHandler sfc_optransformRowChangedHandler;
            
            private sfc_optransformRowChangeEventHandler sfc_optransformRowDeletingHandler;
            
            private sfc_optransformRowChangeEventHandler sfc_optransformRowDeletedHandler;
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_optransform.
        /// </summary>
        public delegate void sfc_optransformRowChangeEventHandler(object sender, sfc_optransformRowChangeEvent e);
        
        
        public partial class sfc_moroutingDataTable {
            /// <summary>
            /// Private handler lists for the row events of sfc_morouting; they start null.
            /// </summary>
            private sfc_moroutingRowChangeEventHandler sfc_moroutingRowChangingHandler;
            
            private sfc_moroutingRowChangeEventHandler sfc_moroutingRowChangedHandler;
            
            private sfc_moroutingRowChangeEventHandler sfc_moroutingRowDeletingHandler;
            
            private sfc_moroutingRowChangeEventHandler sfc_moroutingRowDeletedHandler;
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_morouting; the arguments are the event class
        /// that follows.
        /// </summary>
        public delegate void sfc_moroutingRowChangeEventHandler(object sender, sfc_moroutingRowChangeEvent e);
        
        /// <summary>
        /// Event arguments carrying the sfc_moroutingRow that changed and the DataRowAction. Both
        /// are fixed at construction and exposed read-only.
        /// </summary>
        public class sfc_moroutingRowChangeEvent : global::System.EventArgs {
            
            private sfc_moroutingRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingRowChangeEvent(sfc_moroutingRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingRow Row {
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
        
        public partial class sfc_moroutingdetailDataTable {
            /// <summary>
            /// Private handler lists for the row events of sfc_moroutingdetail; they start null.
            /// </summary>
            private sfc_moroutingdetailRowChangeEventHandler sfc_moroutingdetailRowChangingHandler;
            
            private sfc_moroutingdetailRowChangeEventHandler sfc_moroutingdetailRowChangedHandler;
            
            private sfc_moroutingdetailRowChangeEventHandler sfc_moroutingdetailRowDeletingHandler;
            
            private sfc_moroutingdetailRowChangeEventHandler sfc_moroutingdetailRowDeletedHandler;
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_moroutingdetail.
        /// </summary>
        public delegate void sfc_moroutingdetailRowChangeEventHandler(object sender, sfc_moroutingdetailRowChangeEvent e);
        
        /// <summary>
        /// Event arguments carrying the sfc_moroutingdetailRow and the action, both read-only after
        /// construction.
        /// </summary>
        public class sfc_moroutingdetailRowChangeEvent : global::System.EventArgs {
            
            private sfc_moroutingdetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRowChangeEvent(sfc_moroutingdetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow Row {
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
        
        public partial class sfc_moroutinginspDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoRoutingInspId = new global::System.Data.DataColumn("MoRoutingInspId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingInspId);
                this.columnQtMethod = new global::System.Data.DataColumn("QtMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtMethod);
                // DtMethod, DtStyle and QtLevel are declared as short, while QtMethod is int.
                this.columnDtMethod = new global::System.Data.DataColumn("DtMethod", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtMethod);
                this.columnDtRate = new global::System.Data.DataColumn("DtRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtRate);
                this.columnDtNum = new global::System.Data.DataColumn("DtNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtNum);
                this.columnDtStyle = new global::System.Data.DataColumn("DtStyle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtStyle);
                this.columnDtUnit = new global::System.Data.DataColumn("DtUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtUnit);
                this.columnQcProjectId = new global::System.Data.DataColumn("QcProjectId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcProjectId);
                this.columnQtLevel = new global::System.Data.DataColumn("QtLevel", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtLevel);
                this.columnAqlVal = new global::System.Data.DataColumn("AqlVal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAqlVal);
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnCruleCode = new global::System.Data.DataColumn("CruleCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCruleCode);
                // ItestRule and OpTransType are byte columns.
                this.columnItestRule = new global::System.Data.DataColumn("ItestRule", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItestRule);
                this.columnOpTransType = new global::System.Data.DataColumn("OpTransType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpTransType);
                // MoRoutingDId_0 is its own column, distinct from MoRoutingDId.
                this.columnMoRoutingDId_0 = new global::System.Data.DataColumn("MoRoutingDId_0", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId_0);
                // The primary-key constraint on MoRoutingInspId gives the table the PrimaryKey
                // that Rows.Find needs.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoRoutingInspId}, true));
                this.columnMoRoutingInspId.AllowDBNull = false;
                this.columnMoRoutingInspId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspRow Newsfc_moroutinginspRow() {
                return ((sfc_moroutinginspRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_moroutinginspRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_moroutinginspRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_moroutinginspRowChangedHandler != null)) {
                    this.sfc_moroutinginspRowChangedHandler(this, new sfc_moroutinginspRowChangeEvent(((sfc_moroutinginspRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_moroutinginspRowChangingHandler != null)) {
                    this.sfc_moroutinginspRowChangingHandler(this, new sfc_moroutinginspRowChangeEvent(((sfc_moroutinginspRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_moroutinginspRowDeletedHandler != null)) {
                    this.sfc_moroutinginspRowDeletedHandler(this, new sfc_moroutinginspRowChangeEvent(((sfc_moroutinginspRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_moroutinginspRowDeletingHandler != null)) {
                    this.sfc_moroutinginspRowDeletingHandler(this, new sfc_moroutinginspRowChangeEvent(((sfc_moroutinginspRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_moroutinginspRow(sfc_moroutinginspRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "sfc_moroutinginspDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_moroutinginsp.
        /// </summary>
        public delegate void sfc_moroutinginspRowChangeEventHandler(object sender, sfc_moroutinginspRowChangeEvent e);
        
        /// <summary>
        /// Event arguments with the sfc_moroutinginspRow and the action, read-only after
        /// construction.
        /// </summary>
        public class sfc_moroutinginspRowChangeEvent : global::System.EventArgs {
            
            private sfc_moroutinginspRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspRowChangeEvent(sfc_moroutinginspRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspRow Row {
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
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sfc_moroutingresDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Bound to MoRoutingResId, the int primary key and the only non-null column.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingResId;
            
            /// <summary>
            /// Bound to MoRoutingDId, a nullable int.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingDId;
            
            /// <summary>
            /// Bound to ResSeq, an int.
            /// </summary>
            private global::System.Data.DataColumn columnResSeq;
            
            /// <summary>
            /// Bound to ResId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnResId;
            
            /// <summary>
            /// Bound to BaseType, a byte.
            /// </summary>
            private global::System.Data.DataColumn columnBaseType;
            
            /// <summary>
            /// Bound to WorkHour, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHour;
            
            /// <summary>
            /// Bound to PlanFlag, a byte, not a bool.
            /// </summary>
            private global::System.Data.DataColumn columnPlanFlag;
            
            /// <summary>
            /// Bound to ResActivity, a string.
            /// </summary>
            private global::System.Data.DataColumn columnResActivity;
            
            /// <summary>
            /// Bound to VTid, an int.
            /// </summary>
            private global::System.Data.DataColumn columnVTid;
            
            /// <summary>
            /// Bound to ResQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnResQty;
            
            /// <summary>
            /// Bound to EffRate, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnEffRate;
            
            /// <summary>
            /// Bound to FeeType, a byte and the last of the twelve columns.
            /// </summary>
            private global::System.Data.DataColumn columnFeeType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingresDataTable() {
                this.TableName = "sfc_moroutingres";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingresDataTable(global::System.Data.DataTable table) {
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
            protected sfc_moroutingresDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingResIdColumn {
                get {
                    return this.columnMoRoutingResId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResSeqColumn {
                get {
                    return this.columnResSeq;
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
            public global::System.Data.DataColumn WorkHourColumn {
                get {
                    return this.columnWorkHour;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingresRow this[int index] {
                get {
                    return ((sfc_moroutingresRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Field-like typed events raised from the overrides below.
            /// </summary>
            public event sfc_moroutingresRowChangeEventHandler sfc_moroutingresRowChanging;
            
            public event sfc_moroutingresRowChangeEventHandler sfc_moroutingresRowChanged;
            
            public event sfc_moroutingresRowChangeEventHandler sfc_moroutingresRowDeleting;
            
            public event sfc_moroutingresRowChangeEventHandler sfc_moroutingresRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_moroutingresRow(sfc_moroutingresRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingresRow FindByMoRoutingResId(int MoRoutingResId) {
                return ((sfc_moroutingresRow)(this.Rows.Find(new object[] {
                            MoRoutingResId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_moroutingresDataTable cln = ((sfc_moroutingresDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_moroutingresDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoRoutingResId = base.Columns["MoRoutingResId"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnResSeq = base.Columns["ResSeq"];
                this.columnResId = base.Columns["ResId"];
                this.columnBaseType = base.Columns["BaseType"];
                this.columnWorkHour = base.Columns["WorkHour"];
                this.columnPlanFlag = base.Columns["PlanFlag"];
                this.columnResActivity = base.Columns["ResActivity"];
                this.columnVTid = base.Columns["VTid"];
                this.columnResQty = base.Columns["ResQty"];
                this.columnEffRate = base.Columns["EffRate"];
                this.columnFeeType = base.Columns["FeeType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoRoutingResId = new global::System.Data.DataColumn("MoRoutingResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingResId);
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                this.columnResSeq = new global::System.Data.DataColumn("ResSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResSeq);
                this.columnResId = new global::System.Data.DataColumn("ResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResId);
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnWorkHour = new global::System.Data.DataColumn("WorkHour", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHour);
                this.columnPlanFlag = new global::System.Data.DataColumn("PlanFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanFlag);
                this.columnResActivity = new global::System.Data.DataColumn("ResActivity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResActivity);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnResQty = new global::System.Data.DataColumn("ResQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResQty);
                this.columnEffRate = new global::System.Data.DataColumn("EffRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffRate);
                this.columnFeeType = new global::System.Data.DataColumn("FeeType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeType);
                // The primary-key constraint lets Rows.Find serve FindByMoRoutingResId.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoRoutingResId}, true));
                // MoRoutingResId must be set before the row is added.
                this.columnMoRoutingResId.AllowDBNull = false;
                this.columnMoRoutingResId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingresRow Newsfc_moroutingresRow() {
                return ((sfc_moroutingresRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_moroutingresRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_moroutingresRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_moroutingresRowChanged != null)) {
                    this.sfc_moroutingresRowChanged(this, new sfc_moroutingresRowChangeEvent(((sfc_moroutingresRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_moroutingresRowChanging != null)) {
                    this.sfc_moroutingresRowChanging(this, new sfc_moroutingresRowChangeEvent(((sfc_moroutingresRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_moroutingresRowDeleted != null)) {
                    this.sfc_moroutingresRowDeleted(this, new sfc_moroutingresRowChangeEvent(((sfc_moroutingresRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_moroutingresRowDeleting != null)) {
                    this.sfc_moroutingresRowDeleting(this, new sfc_moroutingresRowChangeEvent(((sfc_moroutingresRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_moroutingresRow(sfc_moroutingresRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "sfc_moroutingresDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_moroutingres.
        /// </summary>
        public delegate void sfc_moroutingresRowChangeEventHandler(object sender, sfc_moroutingresRowChangeEvent e);
        
        /// <summary>
        /// Event arguments with the sfc_moroutingresRow and the action.
        /// </summary>
        public class sfc_moroutingresRowChangeEvent : global::System.EventArgs {
            
            private sfc_moroutingresRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingresRowChangeEvent(sfc_moroutingresRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingresRow Row {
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
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sfc_moroutingshiftDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Bound to MoRoutingShiftId, the int primary key and the only non-null column.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingShiftId;
            
            /// <summary>
            /// Bound to MoRoutingDId, a nullable int.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingDId;
            
            /// <summary>
            /// Bound to SortSeq, an int.
            /// </summary>
            private global::System.Data.DataColumn columnSortSeq;
            
            /// <summary>
            /// Bound to WorkShiftId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnWorkShiftId;
            
            /// <summary>
            /// Bound to Qty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnQty;
            
            /// <summary>
            /// Bound to CompletedQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnCompletedQty;
            
            /// <summary>
            /// Bound to EmployCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnEmployCode;
            
            /// <summary>
            /// Bound to EQId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnEQId;
            
            /// <summary>
            /// Bound to Remark, a string.
            /// </summary>
            private global::System.Data.DataColumn columnRemark;
            
            /// <summary>
            /// Bound to AuxQty, a decimal and the last of the ten columns.
            /// </summary>
            private global::System.Data.DataColumn columnAuxQty;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingshiftDataTable() {
                this.TableName = "sfc_moroutingshift";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingshiftDataTable(global::System.Data.DataTable table) {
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
            protected sfc_moroutingshiftDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingShiftIdColumn {
                get {
                    return this.columnMoRoutingShiftId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkShiftIdColumn {
                get {
                    return this.columnWorkShiftId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompletedQtyColumn {
                get {
                    return this.columnCompletedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmployCodeColumn {
                get {
                    return this.columnEmployCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQIdColumn {
                get {
                    return this.columnEQId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingshiftRow this[int index] {
                get {
                    return ((sfc_moroutingshiftRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Field-like typed events raised from the overrides below.
            /// </summary>
            public event sfc_moroutingshiftRowChangeEventHandler sfc_moroutingshiftRowChanging;
            
            public event sfc_moroutingshiftRowChangeEventHandler sfc_moroutingshiftRowChanged;
            
            public event sfc_moroutingshiftRowChangeEventHandler sfc_moroutingshiftRowDeleting;
            
            public event sfc_moroutingshiftRowChangeEventHandler sfc_moroutingshiftRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_moroutingshiftRow(sfc_moroutingshiftRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingshiftRow FindByMoRoutingShiftId(int MoRoutingShiftId) {
                return ((sfc_moroutingshiftRow)(this.Rows.Find(new object[] {
                            MoRoutingShiftId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_moroutingshiftDataTable cln = ((sfc_moroutingshiftDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_moroutingshiftDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoRoutingShiftId = base.Columns["MoRoutingShiftId"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnWorkShiftId = base.Columns["WorkShiftId"];
                this.columnQty = base.Columns["Qty"];
                this.columnCompletedQty = base.Columns["CompletedQty"];
                this.columnEmployCode = base.Columns["EmployCode"];
                this.columnEQId = base.Columns["EQId"];
                this.columnRemark = base.Columns["Remark"];
                this.columnAuxQty = base.Columns["AuxQty"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoRoutingShiftId = new global::System.Data.DataColumn("MoRoutingShiftId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingShiftId);
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnWorkShiftId = new global::System.Data.DataColumn("WorkShiftId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkShiftId);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnCompletedQty = new global::System.Data.DataColumn("CompletedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompletedQty);
                this.columnEmployCode = new global::System.Data.DataColumn("EmployCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployCode);
                this.columnEQId = new global::System.Data.DataColumn("EQId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQId);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                // The primary-key constraint lets Rows.Find serve FindByMoRoutingShiftId.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoRoutingShiftId}, true));
                // MoRoutingShiftId must be set before the row is added.
                this.columnMoRoutingShiftId.AllowDBNull = false;
                this.columnMoRoutingShiftId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingshiftRow Newsfc_moroutingshiftRow() {
                return ((sfc_moroutingshiftRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_moroutingshiftRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_moroutingshiftRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_moroutingshiftRowChanged != null)) {
                    this.sfc_moroutingshiftRowChanged(this, new sfc_moroutingshiftRowChangeEvent(((sfc_moroutingshiftRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_moroutingshiftRowChanging != null)) {
                    this.sfc_moroutingshiftRowChanging(this, new sfc_moroutingshiftRowChangeEvent(((sfc_moroutingshiftRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_moroutingshiftRowDeleted != null)) {
                    this.sfc_moroutingshiftRowDeleted(this, new sfc_moroutingshiftRowChangeEvent(((sfc_moroutingshiftRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_moroutingshiftRowDeleting != null)) {
                    this.sfc_moroutingshiftRowDeleting(this, new sfc_moroutingshiftRowChangeEvent(((sfc_moroutingshiftRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_moroutingshiftRow(sfc_moroutingshiftRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "sfc_moroutingshiftDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_moroutingshift.
        /// </summary>
        public delegate void sfc_moroutingshiftRowChangeEventHandler(object sender, sfc_moroutingshiftRowChangeEvent e);
        
        /// <summary>
        /// Event arguments with the sfc_moroutingshiftRow and the action.
        /// </summary>
        public class sfc_moroutingshiftRowChangeEvent : global::System.EventArgs {
            
            private sfc_moroutingshiftRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingshiftRowChangeEvent(sfc_moroutingshiftRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingshiftRow Row {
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
        
        public partial class sfc_workhrnoteDataTable {
            /// <summary>
            /// Bound to WorkHrId, the id that FindByWorkHrId searches.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrId;
            
            /// <summary>
            /// Bound to DocCode.
            /// </summary>
            private global::System.Data.DataColumn columnDocCode;
            
            /// <summary>
            /// Bound to DocDate.
            /// </summary>
            private global::System.Data.DataColumn columnDocDate;
            
            /// <summary>
            /// Bound to MoId.
            /// </summary>
            private global::System.Data.DataColumn columnMoId;
            
            /// <summary>
            /// Bound to MoDId.
            /// </summary>
            private global::System.Data.DataColumn columnMoDId;
            
            /// <summary>
            /// Bound to MoRoutingId.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingId;
            
            /// <summary>
            /// Bound to CreateDate; CreateDate, CreateUser, ModifyDate, ModifyUser and UpdCount use
            /// the same names as in mom_order.
            /// </summary>
            private global::System.Data.DataColumn columnCreateDate;
            
            private global::System.Data.DataColumn columnCreateUser;
            
            private global::System.Data.DataColumn columnModifyDate;
            
            private global::System.Data.DataColumn columnModifyUser;
            
            private global::System.Data.DataColumn columnUpdCount;
            
            /// <summary>
            /// Bound to Define1, first of sixteen Define columns.
            /// </summary>
            private global::System.Data.DataColumn columnDefine1;
            
            private global::System.Data.DataColumn columnDefine2;
            
            private global::System.Data.DataColumn columnDefine3;
            
            private global::System.Data.DataColumn columnDefine4;
            
            private global::System.Data.DataColumn columnDefine5;
            
            private global::System.Data.DataColumn columnDefine6;
            
            private global::System.Data.DataColumn columnDefine7;
            
            private global::System.Data.DataColumn columnDefine8;
            
            private global::System.Data.DataColumn columnDefine9;
            
            private global::System.Data.DataColumn columnDefine10;
            
            private global::System.Data.DataColumn columnDefine11;
            
            private global::System.Data.DataColumn columnDefine12;
            
            private global::System.Data.DataColumn columnDefine13;
            
            private global::System.Data.DataColumn columnDefine14;
            
            private global::System.Data.DataColumn columnDefine15;
            
            private global::System.Data.DataColumn columnDefine16;
            
            /// <summary>
            /// Bound to VTid.
            /// </summary>
            private global::System.Data.DataColumn columnVTid;
            
            /// <summary>
            /// Bound to ReasonCode, the last of the 29 columns.
            /// </summary>
            private global::System.Data.DataColumn columnReasonCode;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteDataTable() {
                this.TableName = "sfc_workhrnote";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnoteDataTable(global::System.Data.DataTable table) {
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
            protected sfc_workhrnoteDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrIdColumn {
                get {
                    return this.columnWorkHrId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DocCodeColumn {
                get {
                    return this.columnDocCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DocDateColumn {
                get {
                    return this.columnDocDate;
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
            public global::System.Data.DataColumn MoRoutingIdColumn {
                get {
                    return this.columnMoRoutingId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateUserColumn {
                get {
                    return this.columnCreateUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyDateColumn {
                get {
                    return this.columnModifyDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyUserColumn {
                get {
                    return this.columnModifyUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdCountColumn {
                get {
                    return this.columnUpdCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define1Column {
                get {
                    return this.columnDefine1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define2Column {
                get {
                    return this.columnDefine2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define3Column {
                get {
                    return this.columnDefine3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define4Column {
                get {
                    return this.columnDefine4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define5Column {
                get {
                    return this.columnDefine5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define6Column {
                get {
                    return this.columnDefine6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define7Column {
                get {
                    return this.columnDefine7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define8Column {
                get {
                    return this.columnDefine8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define9Column {
                get {
                    return this.columnDefine9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define10Column {
                get {
                    return this.columnDefine10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define11Column {
                get {
                    return this.columnDefine11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define12Column {
                get {
                    return this.columnDefine12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define13Column {
                get {
                    return this.columnDefine13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define14Column {
                get {
                    return this.columnDefine14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define15Column {
                get {
                    return this.columnDefine15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define16Column {
                get {
                    return this.columnDefine16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteRow this[int index] {
                get {
                    return ((sfc_workhrnoteRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Subscribers of sfc_workhrnoteRowChanging, managed by the explicit accessors below;
            /// null while nobody is subscribed.
            /// </summary>
            private sfc_workhrnoteRowChangeEventHandler sfc_workhrnoteRowChangingHandler;
            
            /// <summary>
            /// Explicit accessors that combine or remove subscribers on the private
            /// changing-handler field.
            /// </summary>
            public event sfc_workhrnoteRowChangeEventHandler sfc_workhrnoteRowChanging {
                add {
                    this.sfc_workhrnoteRowChangingHandler += value;
                }
                remove {
                    this.sfc_workhrnoteRowChangingHandler -= value;
                }
            }
            
            /// <summary>
            /// Subscribers of sfc_workhrnoteRowChanged.
            /// </summary>
            private sfc_workhrnoteRowChangeEventHandler sfc_workhrnoteRowChangedHandler;
            
            /// <summary>
            /// Explicit accessors over the private changed-handler field.
            /// </summary>
            public event sfc_workhrnoteRowChangeEventHandler sfc_workhrnoteRowChanged {
                add {
                    this.sfc_workhrnoteRowChangedHandler += value;
                }
                remove {
                    this.sfc_workhrnoteRowChangedHandler -= value;
                }
            }
            
            /// <summary>
            /// Subscribers of sfc_workhrnoteRowDeleting.
            /// </summary>
            private sfc_workhrnoteRowChangeEventHandler sfc_workhrnoteRowDeletingHandler;
            
            /// <summary>
            /// Explicit accessors over the private deleting-handler field.
            /// </summary>
            public event sfc_workhrnoteRowChangeEventHandler sfc_workhrnoteRowDeleting {
                add {
                    this.sfc_workhrnoteRowDeletingHandler += value;
                }
                remove {
                    this.sfc_workhrnoteRowDeletingHandler -= value;
                }
            }
            
            /// <summary>
            /// Subscribers of sfc_workhrnoteRowDeleted.
            /// </summary>
            private sfc_workhrnoteRowChangeEventHandler sfc_workhrnoteRowDeletedHandler;
            
            /// <summary>
            /// Explicit accessors over the private deleted-handler field.
            /// </summary>
            public event sfc_workhrnoteRowChangeEventHandler sfc_workhrnoteRowDeleted {
                add {
                    this.sfc_workhrnoteRowDeletedHandler += value;
                }
                remove {
                    this.sfc_workhrnoteRowDeletedHandler -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_workhrnoteRow(sfc_workhrnoteRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteRow FindByWorkHrId(int WorkHrId) {
                return ((sfc_workhrnoteRow)(this.Rows.Find(new object[] {
                            WorkHrId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_workhrnoteDataTable cln = ((sfc_workhrnoteDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_workhrnoteDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrId = base.Columns["WorkHrId"];
                this.columnDocCode = base.Columns["DocCode"];
                this.columnDocDate = base.Columns["DocDate"];
                this.columnMoId = base.Columns["MoId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnMoRoutingId = base.Columns["MoRoutingId"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnModifyDate = base.Columns["ModifyDate"];
                this.columnModifyUser = base.Columns["ModifyUser"];
                this.columnUpdCount = base.Columns["UpdCount"];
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
                this.columnReasonCode = base.Columns["ReasonCode"];
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_workhrnote.
        /// </summary>
        public delegate void sfc_workhrnoteRowChangeEventHandler(object sender, sfc_workhrnoteRowChangeEvent e);
        
        /// <summary>
        /// Event arguments with the sfc_workhrnoteRow and the action.
        /// </summary>
        public class sfc_workhrnoteRowChangeEvent : global::System.EventArgs {
            
            private sfc_workhrnoteRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteRowChangeEvent(sfc_workhrnoteRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnoteRow Row {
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
        
        public partial class sfc_workhrnotesumDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWorkHrSumId = new global::System.Data.DataColumn("WorkHrSumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrSumId);
                this.columnWorkHrId = new global::System.Data.DataColumn("WorkHrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                // QualifiedQty, RefusedQty, ScrapQty and WorkHr are decimals, the same types as in
                // the reason and detail tables.
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                this.columnDefine22 = new global::System.Data.DataColumn("Define22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new global::System.Data.DataColumn("Define23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new global::System.Data.DataColumn("Define24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new global::System.Data.DataColumn("Define25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                // Define26 and Define27 are doubles, and Define34 and Define35 are ints; the other
                // Define columns are strings or, for 36 and 37, DateTime.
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
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnPerWorkHr = new global::System.Data.DataColumn("PerWorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPerWorkHr);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                // The primary-key constraint on WorkHrSumId gives Rows.Find a key to search.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnWorkHrSumId}, true));
                // WorkHrSumId must be set before the row is added.
                this.columnWorkHrSumId.AllowDBNull = false;
                this.columnWorkHrSumId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumRow Newsfc_workhrnotesumRow() {
                return ((sfc_workhrnotesumRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_workhrnotesumRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_workhrnotesumRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_workhrnotesumRowChanged != null)) {
                    this.sfc_workhrnotesumRowChanged(this, new sfc_workhrnotesumRowChangeEvent(((sfc_workhrnotesumRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_workhrnotesumRowChanging != null)) {
                    this.sfc_workhrnotesumRowChanging(this, new sfc_workhrnotesumRowChangeEvent(((sfc_workhrnotesumRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_workhrnotesumRowDeleted != null)) {
                    this.sfc_workhrnotesumRowDeleted(this, new sfc_workhrnotesumRowChangeEvent(((sfc_workhrnotesumRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_workhrnotesumRowDeleting != null)) {
                    this.sfc_workhrnotesumRowDeleting(this, new sfc_workhrnotesumRowChangeEvent(((sfc_workhrnotesumRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_workhrnotesumRow(sfc_workhrnotesumRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "sfc_workhrnotesumDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_workhrnotesum.
        /// </summary>
        public delegate void sfc_workhrnotesumRowChangeEventHandler(object sender, sfc_workhrnotesumRowChangeEvent e);
        
        /// <summary>
        /// Event arguments with the sfc_workhrnotesumRow and the action.
        /// </summary>
        public class sfc_workhrnotesumRowChangeEvent : global::System.EventArgs {
            
            private sfc_workhrnotesumRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumRowChangeEvent(sfc_workhrnotesumRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumRow Row {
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
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sfc_workhrnotereasonDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Bound to WorkHrReasonDId, the int primary key and the only non-null column.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrReasonDId;
            
            /// <summary>
            /// Bound to WorkHrSumId, an int matching the key type of sfc_workhrnotesum.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrSumId;
            
            /// <summary>
            /// Bound to SortSeq, an int.
            /// </summary>
            private global::System.Data.DataColumn columnSortSeq;
            
            /// <summary>
            /// Bound to QualifiedQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnQualifiedQty;
            
            /// <summary>
            /// Bound to RefusedQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnRefusedQty;
            
            /// <summary>
            /// Bound to ScrapQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnScrapQty;
            
            /// <summary>
            /// Bound to WorkHr, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHr;
            
            /// <summary>
            /// Bound to ReasonCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnReasonCode;
            
            /// <summary>
            /// Bound to Define22; Define22 to Define37 have the same types as in the summary and
            /// detail tables.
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
            
            /// <summary>
            /// Bound to Define37, a DateTime and the last of the 24 columns.
            /// </summary>
            private global::System.Data.DataColumn columnDefine37;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonDataTable() {
                this.TableName = "sfc_workhrnotereason";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnotereasonDataTable(global::System.Data.DataTable table) {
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
            protected sfc_workhrnotereasonDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrReasonDIdColumn {
                get {
                    return this.columnWorkHrReasonDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrSumIdColumn {
                get {
                    return this.columnWorkHrSumId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedQtyColumn {
                get {
                    return this.columnQualifiedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrColumn {
                get {
                    return this.columnWorkHr;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow this[int index] {
                get {
                    return ((sfc_workhrnotereasonRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Field-like typed events raised from the overrides below.
            /// </summary>
            public event sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowChanging;
            
            public event sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowChanged;
            
            public event sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowDeleting;
            
            public event sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_workhrnotereasonRow(sfc_workhrnotereasonRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow FindByWorkHrReasonDId(int WorkHrReasonDId) {
                return ((sfc_workhrnotereasonRow)(this.Rows.Find(new object[] {
                            WorkHrReasonDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_workhrnotereasonDataTable cln = ((sfc_workhrnotereasonDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_workhrnotereasonDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrReasonDId = base.Columns["WorkHrReasonDId"];
                this.columnWorkHrSumId = base.Columns["WorkHrSumId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnWorkHr = base.Columns["WorkHr"];
                this.columnReasonCode = base.Columns["ReasonCode"];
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
                this.columnWorkHrReasonDId = new global::System.Data.DataColumn("WorkHrReasonDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrReasonDId);
                this.columnWorkHrSumId = new global::System.Data.DataColumn("WorkHrSumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrSumId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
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
                // The primary-key constraint lets Rows.Find serve FindByWorkHrReasonDId.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnWorkHrReasonDId}, true));
                // WorkHrReasonDId must be set before the row is added.
                this.columnWorkHrReasonDId.AllowDBNull = false;
                this.columnWorkHrReasonDId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow Newsfc_workhrnotereasonRow() {
                return ((sfc_workhrnotereasonRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_workhrnotereasonRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_workhrnotereasonRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_workhrnotereasonRowChanged != null)) {
                    this.sfc_workhrnotereasonRowChanged(this, new sfc_workhrnotereasonRowChangeEvent(((sfc_workhrnotereasonRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_workhrnotereasonRowChanging != null)) {
                    this.sfc_workhrnotereasonRowChanging(this, new sfc_workhrnotereasonRowChangeEvent(((sfc_workhrnotereasonRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_workhrnotereasonRowDeleted != null)) {
                    this.sfc_workhrnotereasonRowDeleted(this, new sfc_workhrnotereasonRowChangeEvent(((sfc_workhrnotereasonRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_workhrnotereasonRowDeleting != null)) {
                    this.sfc_workhrnotereasonRowDeleting(this, new sfc_workhrnotereasonRowChangeEvent(((sfc_workhrnotereasonRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_workhrnotereasonRow(sfc_workhrnotereasonRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "sfc_workhrnotereasonDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_workhrnotereason.
        /// </summary>
        public delegate void sfc_workhrnotereasonRowChangeEventHandler(object sender, sfc_workhrnotereasonRowChangeEvent e);
        
        /// <summary>
        /// Event arguments with the sfc_workhrnotereasonRow and the action.
        /// </summary>
        public class sfc_workhrnotereasonRowChangeEvent : global::System.EventArgs {
            
            private sfc_workhrnotereasonRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRowChangeEvent(sfc_workhrnotereasonRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow Row {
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
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sfc_workhrnotedetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Bound to WorkHrDId, the int primary key and the only non-null column.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrDId;
            
            /// <summary>
            /// Bound to SortSeq, an int.
            /// </summary>
            private global::System.Data.DataColumn columnSortSeq;
            
            /// <summary>
            /// Bound to WorkShiftId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnWorkShiftId;
            
            /// <summary>
            /// Bound to EmployCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnEmployCode;
            
            /// <summary>
            /// Bound to EQId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnEQId;
            
            /// <summary>
            /// Bound to QualifiedQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnQualifiedQty;
            
            /// <summary>
            /// Bound to RefusedQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnRefusedQty;
            
            /// <summary>
            /// Bound to ScrapQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnScrapQty;
            
            /// <summary>
            /// Bound to WorkHr, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHr;
            
            /// <summary>
            /// Bound to Define22, first of sixteen Define columns.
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
            /// Bound to MoRoutingShiftId, an int matching the key type of sfc_moroutingshift.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingShiftId;
            
            /// <summary>
            /// Bound to ReasonCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnReasonCode;
            
            /// <summary>
            /// Bound to QualifiedReasonCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnQualifiedReasonCode;
            
            /// <summary>
            /// Bound to RefusedReasonCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnRefusedReasonCode;
            
            /// <summary>
            /// Bound to ScrapReasonCode, a string.
            /// </summary>
            private global::System.Data.DataColumn columnScrapReasonCode;
            
            /// <summary>
            /// Bound to WorkHrReasonDId, an int matching the key type of sfc_workhrnotereason and
            /// the last of 31 columns.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrReasonDId;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotedetailDataTable() {
                this.TableName = "sfc_workhrnotedetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnotedetailDataTable(global::System.Data.DataTable table) {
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
            protected sfc_workhrnotedetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrDIdColumn {
                get {
                    return this.columnWorkHrDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkShiftIdColumn {
                get {
                    return this.columnWorkShiftId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmployCodeColumn {
                get {
                    return this.columnEmployCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQIdColumn {
                get {
                    return this.columnEQId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedQtyColumn {
                get {
                    return this.columnQualifiedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrColumn {
                get {
                    return this.columnWorkHr;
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
            public global::System.Data.DataColumn MoRoutingShiftIdColumn {
                get {
                    return this.columnMoRoutingShiftId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedReasonCodeColumn {
                get {
                    return this.columnQualifiedReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedReasonCodeColumn {
                get {
                    return this.columnRefusedReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapReasonCodeColumn {
                get {
                    return this.columnScrapReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrReasonDIdColumn {
                get {
                    return this.columnWorkHrReasonDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotedetailRow this[int index] {
                get {
                    return ((sfc_workhrnotedetailRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Field-like typed events raised from the overrides below.
            /// </summary>
            public event sfc_workhrnotedetailRowChangeEventHandler sfc_workhrnotedetailRowChanging;
            
            public event sfc_workhrnotedetailRowChangeEventHandler sfc_workhrnotedetailRowChanged;
            
            public event sfc_workhrnotedetailRowChangeEventHandler sfc_workhrnotedetailRowDeleting;
            
            public event sfc_workhrnotedetailRowChangeEventHandler sfc_workhrnotedetailRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_workhrnotedetailRow(sfc_workhrnotedetailRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotedetailRow FindByWorkHrDId(int WorkHrDId) {
                return ((sfc_workhrnotedetailRow)(this.Rows.Find(new object[] {
                            WorkHrDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_workhrnotedetailDataTable cln = ((sfc_workhrnotedetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_workhrnotedetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrDId = base.Columns["WorkHrDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnWorkShiftId = base.Columns["WorkShiftId"];
                this.columnEmployCode = base.Columns["EmployCode"];
                this.columnEQId = base.Columns["EQId"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnWorkHr = base.Columns["WorkHr"];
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
                this.columnMoRoutingShiftId = base.Columns["MoRoutingShiftId"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnQualifiedReasonCode = base.Columns["QualifiedReasonCode"];
                this.columnRefusedReasonCode = base.Columns["RefusedReasonCode"];
                this.columnScrapReasonCode = base.Columns["ScrapReasonCode"];
                this.columnWorkHrReasonDId = base.Columns["WorkHrReasonDId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWorkHrDId = new global::System.Data.DataColumn("WorkHrDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrDId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnWorkShiftId = new global::System.Data.DataColumn("WorkShiftId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkShiftId);
                this.columnEmployCode = new global::System.Data.DataColumn("EmployCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployCode);
                this.columnEQId = new global::System.Data.DataColumn("EQId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQId);
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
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
                this.columnMoRoutingShiftId = new global::System.Data.DataColumn("MoRoutingShiftId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingShiftId);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnQualifiedReasonCode = new global::System.Data.DataColumn("QualifiedReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedReasonCode);
                this.columnRefusedReasonCode = new global::System.Data.DataColumn("RefusedReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedReasonCode);
                this.columnScrapReasonCode = new global::System.Data.DataColumn("ScrapReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapReasonCode);
                this.columnWorkHrReasonDId = new global::System.Data.DataColumn("WorkHrReasonDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrReasonDId);
                // The primary-key constraint lets Rows.Find serve FindByWorkHrDId.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnWorkHrDId}, true));
                // WorkHrDId must be set before the row is added.
                this.columnWorkHrDId.AllowDBNull = false;
                this.columnWorkHrDId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotedetailRow Newsfc_workhrnotedetailRow() {
                return ((sfc_workhrnotedetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_workhrnotedetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_workhrnotedetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_workhrnotedetailRowChanged != null)) {
                    this.sfc_workhrnotedetailRowChanged(this, new sfc_workhrnotedetailRowChangeEvent(((sfc_workhrnotedetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_workhrnotedetailRowChanging != null)) {
                    this.sfc_workhrnotedetailRowChanging(this, new sfc_workhrnotedetailRowChangeEvent(((sfc_workhrnotedetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_workhrnotedetailRowDeleted != null)) {
                    this.sfc_workhrnotedetailRowDeleted(this, new sfc_workhrnotedetailRowChangeEvent(((sfc_workhrnotedetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_workhrnotedetailRowDeleting != null)) {
                    this.sfc_workhrnotedetailRowDeleting(this, new sfc_workhrnotedetailRowChangeEvent(((sfc_workhrnotedetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_workhrnotedetailRow(sfc_workhrnotedetailRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "sfc_workhrnotedetailDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of sfc_workhrnotedetail.
        /// </summary>
        public delegate void sfc_workhrnotedetailRowChangeEventHandler(object sender, sfc_workhrnotedetailRowChangeEvent e);
        
        /// <summary>
        /// Event arguments with the sfc_workhrnotedetailRow and the action.
        /// </summary>
        public class sfc_workhrnotedetailRowChangeEvent : global::System.EventArgs {
            
            private sfc_workhrnotedetailRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotedetailRowChangeEvent(sfc_workhrnotedetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotedetailRow Row {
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
        
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class mom_remorderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Bound to WcId, a nullable int.
            /// </summary>
            private global::System.Data.DataColumn columnWcId;
            
            /// <summary>
            /// Bound to OrgDays, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnOrgDays;
            
            /// <summary>
            /// Bound to LUCD, a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnLUCD;
            
            /// <summary>
            /// Bound to LUSD, a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnLUSD;
            
            /// <summary>
            /// Bound to FUCD, a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnFUCD;
            
            /// <summary>
            /// Bound to FUSD, a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnFUSD;
            
            /// <summary>
            /// Bound to Days, an int.
            /// </summary>
            private global::System.Data.DataColumn columnDays;
            
            /// <summary>
            /// Bound to AuxDailyQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnAuxDailyQty;
            
            /// <summary>
            /// Bound to DailyQty, a decimal.
            /// </summary>
            private global::System.Data.DataColumn columnDailyQty;
            
            /// <summary>
            /// Bound to PartProLineDId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnPartProLineDId;
            
            /// <summary>
            /// Bound to PartProLineId, an int.
            /// </summary>
            private global::System.Data.DataColumn columnPartProLineId;
            
            /// <summary>
            /// Bound to MoDId, the primary key and the only non-null column, so each MoDId appears
            /// at most once in this table.
            /// </summary>
            private global::System.Data.DataColumn columnMoDId;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_remorderDataTable() {
                this.TableName = "mom_remorder";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_remorderDataTable(global::System.Data.DataTable table) {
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
            protected mom_remorderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgDaysColumn {
                get {
                    return this.columnOrgDays;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LUCDColumn {
                get {
                    return this.columnLUCD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LUSDColumn {
                get {
                    return this.columnLUSD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FUCDColumn {
                get {
                    return this.columnFUCD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FUSDColumn {
                get {
                    return this.columnFUSD;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DaysColumn {
                get {
                    return this.columnDays;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxDailyQtyColumn {
                get {
                    return this.columnAuxDailyQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DailyQtyColumn {
                get {
                    return this.columnDailyQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartProLineDIdColumn {
                get {
                    return this.columnPartProLineDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartProLineIdColumn {
                get {
                    return this.columnPartProLineId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_remorderRow this[int index] {
                get {
                    return ((mom_remorderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Field-like typed events raised from the overrides below.
            /// </summary>
            public event mom_remorderRowChangeEventHandler mom_remorderRowChanging;
            
            public event mom_remorderRowChangeEventHandler mom_remorderRowChanged;
            
            public event mom_remorderRowChangeEventHandler mom_remorderRowDeleting;
            
            public event mom_remorderRowChangeEventHandler mom_remorderRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_remorderRow(mom_remorderRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_remorderRow FindByMoDId(int MoDId) {
                return ((mom_remorderRow)(this.Rows.Find(new object[] {
                            MoDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_remorderDataTable cln = ((mom_remorderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_remorderDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWcId = base.Columns["WcId"];
                this.columnOrgDays = base.Columns["OrgDays"];
                this.columnLUCD = base.Columns["LUCD"];
                this.columnLUSD = base.Columns["LUSD"];
                this.columnFUCD = base.Columns["FUCD"];
                this.columnFUSD = base.Columns["FUSD"];
                this.columnDays = base.Columns["Days"];
                this.columnAuxDailyQty = base.Columns["AuxDailyQty"];
                this.columnDailyQty = base.Columns["DailyQty"];
                this.columnPartProLineDId = base.Columns["PartProLineDId"];
                this.columnPartProLineId = base.Columns["PartProLineId"];
                this.columnMoDId = base.Columns["MoDId"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWcId = new global::System.Data.DataColumn("WcId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcId);
                this.columnOrgDays = new global::System.Data.DataColumn("OrgDays", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgDays);
                this.columnLUCD = new global::System.Data.DataColumn("LUCD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLUCD);
                this.columnLUSD = new global::System.Data.DataColumn("LUSD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLUSD);
                this.columnFUCD = new global::System.Data.DataColumn("FUCD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUCD);
                this.columnFUSD = new global::System.Data.DataColumn("FUSD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUSD);
                this.columnDays = new global::System.Data.DataColumn("Days", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDays);
                this.columnAuxDailyQty = new global::System.Data.DataColumn("AuxDailyQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxDailyQty);
                this.columnDailyQty = new global::System.Data.DataColumn("DailyQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDailyQty);
                this.columnPartProLineDId = new global::System.Data.DataColumn("PartProLineDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartProLineDId);
                this.columnPartProLineId = new global::System.Data.DataColumn("PartProLineId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartProLineId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                // The primary-key constraint on MoDId lets Rows.Find serve FindByMoDId.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoDId}, true));
                // MoDId must be set before the row is added.
                this.columnMoDId.AllowDBNull = false;
                this.columnMoDId.Unique = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_remorderRow Newmom_remorderRow() {
                return ((mom_remorderRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_remorderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_remorderRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mom_remorderRowChanged != null)) {
                    this.mom_remorderRowChanged(this, new mom_remorderRowChangeEvent(((mom_remorderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_remorderRowChanging != null)) {
                    this.mom_remorderRowChanging(this, new mom_remorderRowChangeEvent(((mom_remorderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_remorderRowDeleted != null)) {
                    this.mom_remorderRowDeleted(this, new mom_remorderRowChangeEvent(((mom_remorderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_remorderRowDeleting != null)) {
                    this.mom_remorderRowDeleting(this, new mom_remorderRowChangeEvent(((mom_remorderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_remorderRow(mom_remorderRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "mom_remorderDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        /// Signature of the typed row events of mom_remorder.
        /// </summary>
        public delegate void mom_remorderRowChangeEventHandler(object sender, mom_remorderRowChangeEvent e);
        
        /// <summary>
        /// Event arguments with the mom_remorderRow and the action.
        /// </summary>
        public class mom_remorderRowChangeEvent : global::System.EventArgs {
            
            private mom_remorderRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_remorderRowChangeEvent(mom_remorderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_remorderRow Row {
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
    }
}
