/*
 * Defines two tables of a typed DataSet. In the first, each row is keyed by a unique, non-null
 * WorkHrId and must have a DocCode. In the second, each row carries a WorkHrSumId plus a WorkHrId
 * copied from a row of the first table. The first table's InitClass builds its columns and key,
 * its row-event overrides pass each change on to typed handlers, and GetTypedTableSchema describes
 * the table for XML schema export. The second table keeps one cached field per column, filled by
 * InitClass on construction or by InitVars after deserialization and cloning, so every typed
 * accessor and the Find lookup depend on one of those having run.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        
        public partial class sfc_workhrnoteDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Builds the 29 columns in a fixed order, and that order sets each column's index.
            /// WorkHrId is added first, so it is index 0. Addsfc_workhrnotesumRow reads the parent
            /// row's value at index 0 as the link value, so moving a column up front here would
            /// change what that method copies.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Every column is created as MappingType.Element, so each value is written as a
                // child element, not an attribute, when the table is serialized to XML.
                this.columnWorkHrId = new global::System.Data.DataColumn("WorkHrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrId);
                this.columnDocCode = new global::System.Data.DataColumn("DocCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocCode);
                this.columnDocDate = new global::System.Data.DataColumn("DocDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDocDate);
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnMoRoutingId = new global::System.Data.DataColumn("MoRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingId);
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
                // The Define columns mix string, DateTime, int and double types. A value assigned
                // to a row is converted to its column's type, and a value that cannot be converted
                // is rejected with an exception instead of being stored.
                this.columnDefine1 = new global::System.Data.DataColumn("Define1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine1);
                this.columnDefine2 = new global::System.Data.DataColumn("Define2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine2);
                this.columnDefine3 = new global::System.Data.DataColumn("Define3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine3);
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
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                // The final true argument makes this constraint the table's primary key on
                // WorkHrId. Rows.Find lookups need a primary key, and adding a second row with an
                // existing WorkHrId raises a ConstraintException while constraints are enforced.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("databaseKey13", new global::System.Data.DataColumn[] {
                                this.columnWorkHrId}, true));
                // WorkHrId may not be null, so a row added without it is refused. Setting Unique
                // here only restates that the column is already covered by the key constraint
                // above.
                this.columnWorkHrId.AllowDBNull = false;
                this.columnWorkHrId.Unique = true;
                // DocCode is the only other required column: a row whose DocCode is still null
                // when added to the table raises a NoNullAllowedException.
                this.columnDocCode.AllowDBNull = false;
            }
            
            /// <summary>
            /// Returns a detached row with the table's schema. The row is not in Rows until it is
            /// added. The cast is valid because NewRow builds rows through the NewRowFromBuilder
            /// override below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDs.sfc_workhrnoteRow Newsfc_workhrnoteRow() {
                return ((MOrderDs.sfc_workhrnoteRow)(this.NewRow()));
            }
            
            /// <summary>
            /// NewRow calls this hook to create each row. Returning the typed row here is what lets
            /// the casts in the event overrides and in Newsfc_workhrnoteRow succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MOrderDs.sfc_workhrnoteRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to the base DataTable, so arrays of rows that the base
            /// table creates use this row type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MOrderDs.sfc_workhrnoteRow);
            }
            
            /// <summary>
            /// Calls base first so the plain DataTable.RowChanged event still fires, then raises
            /// the typed handler with the row cast to sfc_workhrnoteRow and the same DataRowAction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // With no subscriber the delegate field is null, so the check skips building the
                // event argument and only the base event runs.
                if ((this.sfc_workhrnoteRowChangedHandler != null)) {
                    this.sfc_workhrnoteRowChangedHandler(this, new sfc_workhrnoteRowChangeEvent(((MOrderDs.sfc_workhrnoteRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a change is applied, after the base RowChanging event. An exception
            /// thrown by a handler propagates out of the change instead of being swallowed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_workhrnoteRowChangingHandler != null)) {
                    this.sfc_workhrnoteRowChangingHandler(this, new sfc_workhrnoteRowChangeEvent(((MOrderDs.sfc_workhrnoteRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row has been deleted. Same pattern as the change overrides: base
            /// event first, then the typed handler if one is attached.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_workhrnoteRowDeletedHandler != null)) {
                    this.sfc_workhrnoteRowDeletedHandler(this, new sfc_workhrnoteRowChangeEvent(((MOrderDs.sfc_workhrnoteRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a deletion takes effect, so a subscriber still sees the row before the
            /// change is applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_workhrnoteRowDeletingHandler != null)) {
                    this.sfc_workhrnoteRowDeletingHandler(this, new sfc_workhrnoteRowChangeEvent(((MOrderDs.sfc_workhrnoteRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the table entirely instead of marking it Deleted,
            /// so no deletion is kept in the table's pending changes as it would be after
            /// row.Delete().
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_workhrnoteRow(MOrderDs.sfc_workhrnoteRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Supplies the XML schema type for this table. The type is a sequence of any number of
            /// elements from the XML Schema namespace and at least one element from the diffgram
            /// namespace. Two fixed attributes carry the dataset namespace and the table type name.
            /// As a side effect, the dataset's own schema is added to xs unless the search below
            /// matches one already there.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh dataset is built only to read its Namespace and its serializable schema,
                // so the result does not depend on any instance's current data.
                MOrderDs ds = new MOrderDs();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // A MaxOccurs of decimal.MaxValue is how XmlSchemaAny expresses an unbounded
                // occurrence count.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // MinOccurs of 1 with no MaxOccurs set means the diffgram element must appear at
                // least once.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "sfc_workhrnoteDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // This schema object is either matched against schemas already in xs or added to
                // xs at the end.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The byte comparison below runs only when xs already holds some schema with the
                // dataset's target namespace. Otherwise control goes straight to adding dsSchema.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // The dataset schema is written once into s1. Each candidate from xs is
                        // then written into s2 and compared against it.
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Truncating s2 before each write stops bytes left over from a longer
                            // earlier candidate from being compared.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Candidates whose written length differs from s1 are skipped without
                            // reading any bytes.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Reads both streams in step until s1 is exhausted or a pair of
                                // bytes differs. For two 100-byte outputs that differ at byte 40,
                                // the read of byte 40 consumes it, s1.Position ends at 41 rather
                                // than 100, and the next candidate is tried.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // When the read position has reached the end of s1, the method
                                // returns the type without adding dsSchema to xs.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when no candidate ended the search. The dataset schema is registered in
                // xs so the returned type can refer to it.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sfc_workhrnotesumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column field is a cached reference to a column of this table. The fields stay
            /// null until InitClass or InitVars assigns them, and the typed accessors below return
            /// whatever is cached.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrSumId;
            
            private global::System.Data.DataColumn columnWorkHrId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnMoRoutingDId;
            
            private global::System.Data.DataColumn columnQualifiedQty;
            
            private global::System.Data.DataColumn columnRefusedQty;
            
            private global::System.Data.DataColumn columnScrapQty;
            
            private global::System.Data.DataColumn columnWorkHr;
            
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
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            private global::System.Data.DataColumn columnPerWorkHr;
            
            private global::System.Data.DataColumn columnRemark;
            
            /// <summary>
            /// The public constructor sets the table name, then runs InitClass between BeginInit
            /// and EndInit to create the columns and fill the cached fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumDataTable() {
                this.TableName = "sfc_workhrnotesum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from an existing table: name, prefix, capacity, and
            /// case sensitivity, locale and namespace. The last three are copied only when they
            /// differ from the source dataset's values. No columns or rows are copied, and this
            /// constructor leaves the column fields unset. table.DataSet must not be null, because
            /// each comparison reads from it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnotesumDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names, so two CultureInfo objects for the
                // same culture count as equal and nothing is copied.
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
            /// Deserialization constructor: the base constructor restores columns from the
            /// serialized data, then InitVars binds the cached fields to those restored columns by
            /// name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected sfc_workhrnotesumDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Returns the cached WorkHrSumId column, which FindByWorkHrSumId's key lookup depends
            /// on. It is null if neither InitClass nor InitVars has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrSumIdColumn {
                get {
                    return this.columnWorkHrSumId;
                }
            }
            
            /// <summary>
            /// Returns the cached WorkHrId column. Its values come from the linked row of the first
            /// table when Addsfc_workhrnotesumRow is given a parent row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrIdColumn {
                get {
                    return this.columnWorkHrId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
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
            
            /// <summary>
            /// The Define column accessors follow the same rule as the others: each returns the
            /// field InitVars bound by the column's name.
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
            public global::System.Data.DataColumn PerWorkHrColumn {
                get {
                    return this.columnPerWorkHr;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            /// <summary>
            /// Count is Rows.Count, including rows marked Deleted but not yet accepted.
            /// Browsable(false) keeps it out of designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the given position to the typed row. An index outside 0..Count-1
            /// raises IndexOutOfRangeException from the Rows collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDs.sfc_workhrnotesumRow this[int index] {
                get {
                    return ((MOrderDs.sfc_workhrnotesumRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of the base row events, carrying the
            /// sfc_workhrnotesumRowChangeEventHandler delegate type.
            /// </summary>
            public event sfc_workhrnotesumRowChangeEventHandler sfc_workhrnotesumRowChanging;
            
            public event sfc_workhrnotesumRowChangeEventHandler sfc_workhrnotesumRowChanged;
            
            public event sfc_workhrnotesumRowChangeEventHandler sfc_workhrnotesumRowDeleting;
            
            public event sfc_workhrnotesumRowChangeEventHandler sfc_workhrnotesumRowDeleted;
            
            /// <summary>
            /// Adds a row that has already been created, normally by this table's NewRow. A row
            /// that belongs to another table, or is already in this one, is rejected by Rows.Add
            /// with an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_workhrnotesumRow(MOrderDs.sfc_workhrnotesumRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and adds a row in one call. Each argument fills the column at the same
            /// position, except WorkHrId, which comes from the parent row argument instead of a
            /// number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDs.sfc_workhrnotesumRow Addsfc_workhrnotesumRow(int WorkHrSumId, MOrderDs.sfc_workhrnoteRow parentsfc_workhrnoteRowBysfc_workhrnotesfc_workhrnotesum, int SortSeq, int MoRoutingDId, decimal QualifiedQty, decimal RefusedQty, decimal ScrapQty, decimal WorkHr, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, string AuxUnitCode, decimal ChangeRate, decimal PerWorkHr, string Remark) {
                MOrderDs.sfc_workhrnotesumRow rowsfc_workhrnotesumRow = ((MOrderDs.sfc_workhrnotesumRow)(this.NewRow()));
                // The array's positions must follow the column order that InitClass creates,
                // because ItemArray assigns values strictly by index. Slot 1, WorkHrId, starts as
                // null so it is filled only from a parent row.
                object[] columnValuesArray = new object[] {
                        WorkHrSumId,
                        null,
                        SortSeq,
                        MoRoutingDId,
                        QualifiedQty,
                        RefusedQty,
                        ScrapQty,
                        WorkHr,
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
                        AuxUnitCode,
                        ChangeRate,
                        PerWorkHr,
                        Remark};
                // Copies the parent's column 0, its WorkHrId, into slot 1. For a parent whose
                // WorkHrId is 7, slot 1 becomes 7. A null parent leaves slot 1 null, so the new
                // row's WorkHrId is stored as DBNull.
                if ((parentsfc_workhrnoteRowBysfc_workhrnotesfc_workhrnotesum != null)) {
                    columnValuesArray[1] = parentsfc_workhrnoteRowBysfc_workhrnotesfc_workhrnotesum[0];
                }
                // ItemArray sets every column at once. A value that cannot be converted to its
                // column's type raises an exception and the row is not added.
                rowsfc_workhrnotesumRow.ItemArray = columnValuesArray;
                // Adding can still fail on any constraint on this table, such as a duplicate key
                // or a required column left null. The exception propagates, and the detached row
                // is not returned.
                this.Rows.Add(rowsfc_workhrnotesumRow);
                return rowsfc_workhrnotesumRow;
            }
            
            /// <summary>
            /// Looks up a row by WorkHrSumId through Rows.Find and returns null when no row has
            /// that value. Find needs the table to have a primary key, and without one it throws
            /// MissingPrimaryKeyException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDs.sfc_workhrnotesumRow FindByWorkHrSumId(int WorkHrSumId) {
                return ((MOrderDs.sfc_workhrnotesumRow)(this.Rows.Find(new object[] {
                            WorkHrSumId})));
            }
            
            /// <summary>
            /// Enumerates the Rows collection. Items come back typed as object, so a foreach over
            /// this table must cast or declare the typed row variable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema into a new instance made by CreateInstance. InitVars
            /// then rebinds the clone's cached fields by name, so the clone's accessors refer to
            /// the clone's own columns and not to this table's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MOrderDs.sfc_workhrnotesumDataTable cln = ((MOrderDs.sfc_workhrnotesumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returning the typed table here is what makes the cast in Clone valid. Without it,
            /// the base class would build a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MOrderDs.sfc_workhrnotesumDataTable();
            }
            
            /// <summary>
            /// Rebinds every cached field by column name. The DataColumnCollection string indexer
            /// returns null for a name it does not find, so a renamed or missing column leaves its
            /// field null instead of failing here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Every name looked up here must match the name the column was created with. A
                // mismatch only shows up later, when a typed accessor returns null.
                this.columnWorkHrSumId = base.Columns["WorkHrSumId"];
                this.columnWorkHrId = base.Columns["WorkHrId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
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
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnPerWorkHr = base.Columns["PerWorkHr"];
                this.columnRemark = base.Columns["Remark"];
            }
        }
    }
}
