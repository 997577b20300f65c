/*
 * Holds part of the BomDS typed DataSet: a ComponentOptDataTable that defines ten typed columns, a
 * primary key and row defaults, and a VersionRow that gives typed access to one row of the Version
 * table. InitClass builds the ComponentOpt columns and stores them in fields, and InitVars later
 * rebinds those same fields by column name, so both must agree on every name. The base class
 * routes NewRow to NewRowFromBuilder, so every row is a ComponentOptRow, and the event overrides
 * rely on that when they cast and forward to the typed handlers. Each VersionRow keeps its table
 * and reaches every value through that table's column properties.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Xml.Schema;
namespace SelsaRo.U8.WELNOREN.DOSchema.DTF {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BomDS : DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ComponentOptDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// The base DataTable calls this whenever it needs an empty table of the same kind, for
            /// example inside Clone or Copy. Returning a ComponentOptDataTable keeps the copy
            /// typed, so its rows, columns and events behave like this one's instead of like those
            /// of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComponentOptDataTable();
            }
            
            /// <summary>
            /// Points each cached column field at the column of the same name now in base.Columns.
            /// It has to run after the column collection has been filled outside InitClass, such as
            /// when a schema is read or the table is deserialized. Otherwise the fields keep
            /// pointing at DataColumn objects that no longer belong to this table. A name that is
            /// not found gives null from the string indexer, and any later access through that
            /// field then fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // These names must match the ones given in InitClass; renaming a column in one
                // place and not the other leaves the field null after rebinding.
                this.columnOptionsId = base.Columns["OptionsId"];
                this.columnOffset = base.Columns["Offset"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnAccuCostFlag = base.Columns["AccuCostFlag"];
                this.columnDeptCode = base.Columns["DeptCode"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnOptionalFlag = base.Columns["OptionalFlag"];
                this.columnMutexRule = base.Columns["MutexRule"];
                this.columnPlanRate = base.Columns["PlanRate"];
                // Each field is set on its own, so the order of these lookups does not matter.
                this.columnUfts = base.Columns["Ufts"];
            }
            
            /// <summary>
            /// Builds the table schema from nothing: it creates the ten columns in a fixed order
            /// and adds each one to Columns, then adds the key constraint, and only then sets the
            /// per-column rules. The constraint has to come after the columns are added, because
            /// Constraints.Add rejects a constraint whose columns do not belong to this table. The
            /// order set here is also the column ordinal order, so any code that reads values by
            /// index depends on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The third argument is the column expression; null makes this a stored value
                // rather than a computed one. MappingType.Element writes the value as a child
                // element, not an attribute, when the table is written as XML.
                this.columnOptionsId = new global::System.Data.DataColumn("OptionsId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionsId);
                // Offset is stored as Int16, so a value outside -32768 to 32767, such as 40000,
                // cannot be converted and the assignment throws.
                this.columnOffset = new global::System.Data.DataColumn("Offset", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOffset);
                // WIPType is stored as Byte, which limits it to 0 through 255; -1 or 256 is
                // rejected when assigned.
                this.columnWIPType = new global::System.Data.DataColumn("WIPType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                // AccuCostFlag and OptionalFlag are both Boolean, but their defaults below differ,
                // true for this one and false for OptionalFlag, so a fresh row starts with the two
                // flags set opposite ways.
                this.columnAccuCostFlag = new global::System.Data.DataColumn("AccuCostFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuCostFlag);
                // DeptCode and WhCode are strings with no default, no length limit and no null
                // restriction set here, so a new row leaves both as DBNull until a value is
                // assigned.
                this.columnDeptCode = new global::System.Data.DataColumn("DeptCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeptCode);
                this.columnWhCode = new global::System.Data.DataColumn("WhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnOptionalFlag = new global::System.Data.DataColumn("OptionalFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionalFlag);
                // MutexRule is a Byte like WIPType, so the same 0 to 255 range applies.
                this.columnMutexRule = new global::System.Data.DataColumn("MutexRule", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMutexRule);
                // PlanRate is Decimal, so values such as 100 or 33.33 are held exactly rather than
                // as binary fractions.
                this.columnPlanRate = new global::System.Data.DataColumn("PlanRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanRate);
                // Ufts holds raw bytes as a byte array and has no default, so new rows start with
                // DBNull in it.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                // Passing true as the last argument makes this the table's primary key. PrimaryKey
                // becomes OptionsId, Rows.Find looks rows up by it, and adding a second row with
                // an existing OptionsId throws ConstraintException. IPKComponentOpt is the name
                // that appears in constraint errors and in the XML schema.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("IPKComponentOpt", new global::System.Data.DataColumn[] {
                                this.columnOptionsId}, true));
                // AutoIncrement fills OptionsId when a row is created. With the default seed of 0
                // and step of 1, three rows made in turn get 0, 1 and 2.
                this.columnOptionsId.AutoIncrement = true;
                // Setting these repeats the primary-key rules on the column itself. A row without
                // an OptionsId is refused with NoNullAllowedException, and a row with a repeated
                // one is refused with ConstraintException.
                this.columnOptionsId.AllowDBNull = false;
                this.columnOptionsId.Unique = true;
                // Defaults are copied into each row that NewRow creates. A fresh row has Offset 0,
                // WIPType 3, AccuCostFlag true, OptionalFlag false, MutexRule 2 and PlanRate 100,
                // while DeptCode, WhCode and Ufts start as DBNull.
                this.columnOffset.DefaultValue = ((short)(0));
                this.columnWIPType.DefaultValue = ((byte)(3));
                this.columnAccuCostFlag.DefaultValue = true;
                this.columnOptionalFlag.DefaultValue = false;
                this.columnMutexRule.DefaultValue = ((byte)(2));
                // The default of 100 is a plain Decimal, and nothing here bounds PlanRate, so
                // values above 100 or below 0 are accepted.
                this.columnPlanRate.DefaultValue = ((decimal)(100));
                // Once a row is in this table, assigning a new Ufts value through the row throws
                // ReadOnlyException.
                this.columnUfts.ReadOnly = true;
            }
            
            /// <summary>
            /// NewRow goes through NewRowFromBuilder, which is why this cast cannot fail. The
            /// returned row is detached: it carries the defaults and a new OptionsId, but it is not
            /// part of the table until it is passed to Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptRow NewComponentOptRow() {
                return ((ComponentOptRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base class calls this for every row the table creates, including rows made while
            /// loading data, so every row object in this table is a ComponentOptRow. The casts in
            /// NewComponentOptRow and in the event overrides depend on it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentOptRow(builder);
            }
            
            /// <summary>
            /// The base class uses this type when it builds row arrays, such as the ones Select
            /// returns, so those arrays can be cast to ComponentOptRow[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentOptRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base handler runs first so the untyped RowChanged event fires before the
                // typed one. The typed event is raised only when componentOptRowChanged is non-null.
                base.OnRowChanged(e);
                if ((this.componentOptRowChanged != null)) {
                    // The cast holds because NewRowFromBuilder made the row. e.Action is passed
                    // through unchanged, so handlers can tell an Add from a Change, a Commit or a
                    // Rollback.
                    this.componentOptRowChanged(this, new ComponentOptRowChangeEvent(((ComponentOptRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                // The Changing notification fires before the change is committed. An exception
                // thrown by a handler reached through componentOptRowChanging therefore cancels the change.
                base.OnRowChanging(e);
                if ((this.componentOptRowChanging != null)) {
                    // Wraps the same row and action as the base event, so handlers get the typed
                    // row without casting.
                    this.componentOptRowChanging(this, new ComponentOptRowChangeEvent(((ComponentOptRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                // After deletion the row is in the Deleted state. Handlers reached through componentOptRowDeleted can
                // still get the row object, but reading its current values throws
                // DeletedRowInaccessibleException.
                base.OnRowDeleted(e);
                if ((this.componentOptRowDeleted != null)) {
                    // A row that was still in the Added state leaves Rows at once when it is
                    // deleted. Any other row stays in Rows in the Deleted state until
                    // AcceptChanges.
                    this.componentOptRowDeleted(this, new ComponentOptRowChangeEvent(((ComponentOptRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                // Raised before deletion while the row values are still readable. A handler
                // reached through componentOptRowDeleting that throws stops the delete.
                base.OnRowDeleting(e);
                if ((this.componentOptRowDeleting != null)) {
                    // Wrapped the same way as the other events, with e.Action set to Delete.
                    this.componentOptRowDeleting(this, new ComponentOptRowChangeEvent(((ComponentOptRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes the row and accepts that change in one step. The row becomes
            /// Detached and leaves no Deleted entry for a later data-adapter update to send. The
            /// call throws for a row that is not in this table. Calling Delete on the row keeps a
            /// pending delete instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComponentOptRow(ComponentOptRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Describes the table as an XML schema complex type for serializers that ask a type
            /// for its schema. The result is a sequence of an optional, repeatable inline XSD
            /// element followed by one required diffgram element, with two fixed attributes naming
            /// the dataset namespace and the table type. As a side effect the full BomDS schema is
            /// added to xs. A new BomDS is created on each call only to read that schema and its
            /// namespace.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                BomDS ds = new BomDS();
                // Registers the whole BomDS schema in the caller's set, so a serializer has the
                // dataset's own definitions alongside the complex type built here.
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // This first wildcard admits elements from the XML Schema namespace, which is
                // where an inline schema written ahead of the data sits.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // MinOccurs 0 together with MaxOccurs of decimal.MaxValue makes the wildcard
                // optional and unbounded, so zero, one or several schema elements are all valid.
                any1.MaxOccurs = decimal.MaxValue;
                // Lax processing validates a matched element when a schema for it is known and
                // skips it otherwise.
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // The second wildcard takes elements from the diffgram namespace, the format
                // DataSet uses to carry current and original row values.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // MinOccurs 1, with MaxOccurs left at its default of 1, requires exactly one
                // diffgram element after the optional schema elements.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Fixing the attribute to the dataset's namespace lets a reader match the
                // serialized table to this dataset's schema.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // The fixed tableTypeName tells a reader which typed table class the content
                // belongs to.
                attribute2.FixedValue = "ComponentOptDataTable";
                type.Attributes.Add(attribute2);
                // The sequence is attached after all its items have been added, and the order of
                // those items is the order in which the elements must appear.
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VersionRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the owning table, set once in the constructor. Every accessor
            /// reaches its column through this field rather than looking the column up by name.
            /// </summary>
            private VersionDataTable tableVersion;
            
            /// <summary>
            /// The constructor is internal, so rows come from the table's row factory rather than
            /// from outside code. base(rb) attaches the row to its table first, which is why
            /// this.Table is already set when it is cast. A builder from a table that is not a
            /// VersionDataTable makes the cast throw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VersionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVersion = ((VersionDataTable)(this.Table));
            }
            
            /// <summary>
            /// Unlike the other accessors, BomId has no catch block, so reading it while it holds
            /// DBNull surfaces as a plain InvalidCastException from the unboxing cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    return ((int)(this[this.tableVersion.BomIdColumn]));
                }
                set {
                    this[this.tableVersion.BomIdColumn] = value;
                }
            }
            
            /// <summary>
            /// The accessors from here on share this pattern. The indexer returns a boxed object,
            /// and unboxing DBNull to byte throws InvalidCastException, which is rethrown as
            /// StrongTypingException with the original exception as its inner exception. When the
            /// value may be missing, call IsBomTypeNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BomType {
                get {
                    try {
                        return ((byte)(this[this.tableVersion.BomTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the table, Version, and the column, BomType, so each
                        // accessor's error identifies the field that held DBNull.
                        throw new global::System.Data.StrongTypingException("表“Version”中列“BomType”的值为 DBNull。", e);
                    }
                }
                set {
                    // Setters write straight through the row indexer, so the column's type
                    // conversion, constraints and row events all apply. Because byte cannot be
                    // null, clearing the value needs SetBomTypeNull.
                    this[this.tableVersion.BomTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Version is an int, and the same DBNull rule applies, so IsVersionNull guards the
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Version {
                get {
                    try {
                        return ((int)(this[this.tableVersion.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Version”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.VersionColumn] = value;
                }
            }
            
            /// <summary>
            /// For string columns DBNull is not returned as null. Casting DBNull to string throws,
            /// so VersionDesc also ends in StrongTypingException, and IsVersionDescNull is the way
            /// to test for a missing value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VersionDesc {
                get {
                    try {
                        return ((string)(this[this.tableVersion.VersionDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“VersionDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.VersionDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime VersionEffDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVersion.VersionEffDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“VersionEffDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.VersionEffDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Nothing in this row checks VersionEndDate against VersionEffDate, so an end earlier
            /// than the start is stored as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime VersionEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVersion.VersionEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“VersionEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.VersionEndDateColumn] = value;
                }
            }
            
            /// <summary>
            /// IdentCode is read and written independently of IdentDesc, and setting one does not
            /// touch the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentCode {
                get {
                    try {
                        return ((string)(this[this.tableVersion.IdentCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“IdentCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.IdentCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentDesc {
                get {
                    try {
                        return ((string)(this[this.tableVersion.IdentDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“IdentDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.IdentDescColumn] = value;
                }
            }
            
            /// <summary>
            /// CreateDate, CreateUser, ModifyDate and ModifyUser are plain columns here, and this
            /// row fills none of them on its own, so whoever changes the row has to assign them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVersion.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tableVersion.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVersion.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableVersion.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.ModifyUserColumn] = value;
                }
            }
            
            /// <summary>
            /// UpdCount is an ordinary int column, and the row does not increment it when other
            /// values change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tableVersion.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.UpdCountColumn] = value;
                }
            }
            
            /// <summary>
            /// The Define columns mix types, and each getter unboxes to its own. Define_1 to
            /// Define_3 and Define_8 to Define_14 are strings, Define_4 and Define_6 are DateTime,
            /// Define_5 and Define_15 are int, and Define_7 and Define_16 are double.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_1 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_2 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_3 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define_4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVersion.Define_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define_5 {
                get {
                    try {
                        return ((int)(this[this.tableVersion.Define_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define_6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVersion.Define_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_6Column] = value;
                }
            }
            
            /// <summary>
            /// Define_7 is a double, so its values are binary floating point; unlike the Decimal
            /// PlanRate of ComponentOpt, 0.1 is not held exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define_7 {
                get {
                    try {
                        return ((double)(this[this.tableVersion.Define_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_8 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_9 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_10 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_11 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_12 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_13 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_14 {
                get {
                    try {
                        return ((string)(this[this.tableVersion.Define_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define_15 {
                get {
                    try {
                        return ((int)(this[this.tableVersion.Define_15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define_16 {
                get {
                    try {
                        return ((double)(this[this.tableVersion.Define_16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Define_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.Define_16Column] = value;
                }
            }
            
            /// <summary>
            /// Status and OrgStatus are separate byte columns. Assigning Status leaves OrgStatus
            /// unchanged, and neither setter checks the value beyond the 0 to 255 range of byte.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tableVersion.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OrgStatus {
                get {
                    try {
                        return ((byte)(this[this.tableVersion.OrgStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“OrgStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.OrgStatusColumn] = value;
                }
            }
            
            /// <summary>
            /// VTid is an int read like the others, so a DBNull here surfaces as
            /// StrongTypingException, not as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tableVersion.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.VTidColumn] = value;
                }
            }
            
            /// <summary>
            /// CreateTime and ModifyTime are independent of CreateDate and ModifyDate, and no
            /// accessor copies one pair into the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVersion.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.CreateTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableVersion.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.ModifyTimeColumn] = value;
                }
            }
            
            /// <summary>
            /// Ufts returns the byte array held in the row. A DBNull value fails in the same way as
            /// the other columns rather than giving null or an empty array.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableVersion.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Version”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableVersion.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// IsNull tests the row's current value for DBNull without casting, so it never throws
            /// the StrongTypingException that the BomType getter would.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomTypeNull() {
                return this.IsNull(this.tableVersion.BomTypeColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value, so this stores a missing value; if the column does
            /// not allow DBNull, the assignment throws NoNullAllowedException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomTypeNull() {
                this[this.tableVersion.BomTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableVersion.VersionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableVersion.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionDescNull() {
                return this.IsNull(this.tableVersion.VersionDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionDescNull() {
                this[this.tableVersion.VersionDescColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Test both date columns this way before comparing them, since either getter throws
            /// when its value is missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionEffDateNull() {
                return this.IsNull(this.tableVersion.VersionEffDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionEffDateNull() {
                this[this.tableVersion.VersionEffDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionEndDateNull() {
                return this.IsNull(this.tableVersion.VersionEndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionEndDateNull() {
                this[this.tableVersion.VersionEndDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentCodeNull() {
                return this.IsNull(this.tableVersion.IdentCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentCodeNull() {
                this[this.tableVersion.IdentCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdentDescNull() {
                return this.IsNull(this.tableVersion.IdentDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIdentDescNull() {
                this[this.tableVersion.IdentDescColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each Is...Null and Set...Null pair works on one column in the same way. After
            /// SetCreateDateNull, IsCreateDateNull returns true and the CreateDate getter throws
            /// until a new date is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tableVersion.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tableVersion.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tableVersion.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tableVersion.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tableVersion.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tableVersion.ModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableVersion.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableVersion.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// SetUpdCountNull does not reset the count to 0. It leaves DBNull, so the count can
            /// only be read after IsUpdCountNull has been checked.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tableVersion.UpdCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tableVersion.UpdCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_1Null() {
                return this.IsNull(this.tableVersion.Define_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_1Null() {
                this[this.tableVersion.Define_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_2Null() {
                return this.IsNull(this.tableVersion.Define_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_2Null() {
                this[this.tableVersion.Define_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_3Null() {
                return this.IsNull(this.tableVersion.Define_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_3Null() {
                this[this.tableVersion.Define_3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For DateTime and numeric Define columns such as Define_4, this check is the only way
            /// to detect a missing value, since their getters cannot return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_4Null() {
                return this.IsNull(this.tableVersion.Define_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_4Null() {
                this[this.tableVersion.Define_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_5Null() {
                return this.IsNull(this.tableVersion.Define_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_5Null() {
                this[this.tableVersion.Define_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_6Null() {
                return this.IsNull(this.tableVersion.Define_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_6Null() {
                this[this.tableVersion.Define_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_7Null() {
                return this.IsNull(this.tableVersion.Define_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_7Null() {
                this[this.tableVersion.Define_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_8Null() {
                return this.IsNull(this.tableVersion.Define_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_8Null() {
                this[this.tableVersion.Define_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_9Null() {
                return this.IsNull(this.tableVersion.Define_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_9Null() {
                this[this.tableVersion.Define_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_10Null() {
                return this.IsNull(this.tableVersion.Define_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_10Null() {
                this[this.tableVersion.Define_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_11Null() {
                return this.IsNull(this.tableVersion.Define_11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_11Null() {
                this[this.tableVersion.Define_11Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Works like the other checks; pair it with the Define_12 getter, which throws on
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_12Null() {
                return this.IsNull(this.tableVersion.Define_12Column);
            }
        }
    }
}
