#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.BO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class StandardBomDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class StandardBomDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Each column property returns a cached field; after Clone or deserialization it is
            /// valid only because InitVars looked the column up by name, and a name absent from the
            /// table leaves the property null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseDateColumn {
                get {
                    return this.columnCloseDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseTimeColumn {
                get {
                    return this.columnCloseTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsUserColumn {
                get {
                    return this.columnRelsUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsDateColumn {
                get {
                    return this.columnRelsDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsTimeColumn {
                get {
                    return this.columnRelsTime;
                }
            }
            
            /// <summary>
            /// Returns the live row count, deleted-but-pending rows included, since it reads Rows
            /// directly; Browsable(false) keeps it out of designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the position to the typed row; an index outside 0 to Count-1 throws
            /// from the Rows indexer, and the cast holds because NewRowFromBuilder creates typed
            /// rows only.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomRow this[int index] {
                get {
                    return ((StandardBomRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// These four events are raised by the On overrides further down, each after the base
            /// DataTable event for the same change has fired.
            /// </summary>
            public event StandardBomRowChangeEventHandler StandardBomRowChanging;
            
            public event StandardBomRowChangeEventHandler StandardBomRowChanged;
            
            public event StandardBomRowChangeEventHandler StandardBomRowDeleting;
            
            public event StandardBomRowChangeEventHandler StandardBomRowDeleted;

            /// <summary>
            /// The row should come from NewStandardBomRow on this table; a row already attached to
            /// a table is rejected by Rows.Add, and a BomId already present breaks the primary key
            /// and throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddStandardBomRow(StandardBomRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and attaches a row in one call; the parameters run in the same order
            /// as the columns built in InitClass, minus BomId, which is left to the auto-increment
            /// column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomRow AddStandardBomRow(byte BomType, int Version, string VersionDesc, System.DateTime VersionEffDate, System.DateTime VersionEndDate, string IdentCode, string IdentDesc, System.DateTime CreateDate, string CreateUser, System.DateTime ModifyDate, string ModifyUser, int UpdCount, byte[] Ufts, string Define1, string Define2, string Define3, System.DateTime Define4, int Define5, System.DateTime Define6, double Define7, string Define8, string Define9, string Define10, string Define11, string Define12, string Define13, string Define14, int Define15, double Define16, int VTid, int ApplyDId, byte Status, byte OrgStatus, System.DateTime CreateTime, System.DateTime ModifyTime, string CloseUser, System.DateTime CloseDate, System.DateTime CloseTime, string RelsUser, System.DateTime RelsDate, System.DateTime RelsTime) {
                StandardBomRow rowStandardBomRow = ((StandardBomRow)(this.NewRow()));
                // The array is positional, so its order must match the column order in InitClass
                // exactly; the leading null stands for BomId so the row keeps the number it was
                // given by auto-increment instead of a caller value.
                object[] columnValuesArray = new object[] {
                        null,
                        BomType,
                        Version,
                        VersionDesc,
                        VersionEffDate,
                        VersionEndDate,
                        IdentCode,
                        IdentDesc,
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
                        ApplyDId,
                        Status,
                        OrgStatus,
                        CreateTime,
                        ModifyTime,
                        CloseUser,
                        CloseDate,
                        CloseTime,
                        RelsUser,
                        RelsDate,
                        RelsTime};
                // Assigning ItemArray writes every column at once, so the defaults of 0 for
                // UpdCount and 1 for Status are replaced by the arguments passed here.
                rowStandardBomRow.ItemArray = columnValuesArray;
                // Adding runs the constraint checks; with the auto-increment seed and step at
                // their defaults of 0 and 1, three rows added to an empty table carry BomId values
                // 0, 1 and 2.
                this.Rows.Add(rowStandardBomRow);
                return rowStandardBomRow;
            }
            
            /// <summary>
            /// Find searches the primary key made from BomId in InitClass and returns null when no
            /// row has that value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomRow FindByBomId(int BomId) {
                return ((StandardBomRow)(this.Rows.Find(new object[] {
                            BomId})));
            }

            /// <summary>
            /// Lets foreach walk the rows, but items come out as object, so callers cast each to
            /// StandardBomRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// The base Clone copies the column layout but not the cached column fields, so
            /// InitVars rebinds them on the copy; without it every column property of the clone
            /// would return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                StandardBomDataTable cln = ((StandardBomDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The base class calls this when it needs a fresh table, so copies and clones come out
            /// as this typed class rather than a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new StandardBomDataTable();
            }
            
            /// <summary>
            /// Rebinds each column field by column name; a name not found yields null for that
            /// field, so renaming a column in InitClass requires the same change here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBomId = base.Columns["BomId"];
                this.columnBomType = base.Columns["BomType"];
                this.columnVersion = base.Columns["Version"];
                this.columnVersionDesc = base.Columns["VersionDesc"];
                this.columnVersionEffDate = base.Columns["VersionEffDate"];
                this.columnVersionEndDate = base.Columns["VersionEndDate"];
                this.columnIdentCode = base.Columns["IdentCode"];
                this.columnIdentDesc = base.Columns["IdentDesc"];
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
                this.columnApplyDId = base.Columns["ApplyDId"];
                this.columnStatus = base.Columns["Status"];
                this.columnOrgStatus = base.Columns["OrgStatus"];
                this.columnCreateTime = base.Columns["CreateTime"];
                this.columnModifyTime = base.Columns["ModifyTime"];
                this.columnCloseUser = base.Columns["CloseUser"];
                this.columnCloseDate = base.Columns["CloseDate"];
                this.columnCloseTime = base.Columns["CloseTime"];
                this.columnRelsUser = base.Columns["RelsUser"];
                this.columnRelsDate = base.Columns["RelsDate"];
                this.columnRelsTime = base.Columns["RelsTime"];
            }
            
            /// <summary>
            /// Builds the 42 columns in a fixed order that AddStandardBomRow relies on, then adds
            /// the key and the per-column rules; it runs once from the table's constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // BomId is an int element column; the rules that make it the auto-numbered,
                // non-null, unique key are set after all columns exist.
                this.columnBomId = new global::System.Data.DataColumn("BomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomId);
                this.columnBomType = new global::System.Data.DataColumn("BomType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomType);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnVersionDesc = new global::System.Data.DataColumn("VersionDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionDesc);
                this.columnVersionEffDate = new global::System.Data.DataColumn("VersionEffDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionEffDate);
                this.columnVersionEndDate = new global::System.Data.DataColumn("VersionEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionEndDate);
                this.columnIdentCode = new global::System.Data.DataColumn("IdentCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentCode);
                this.columnIdentDesc = new global::System.Data.DataColumn("IdentDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentDesc);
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
                // Ufts is stored as a byte array and is set read-only further down, so code
                // outside loading should not expect to write it.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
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
                this.columnApplyDId = new global::System.Data.DataColumn("ApplyDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnApplyDId);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnOrgStatus = new global::System.Data.DataColumn("OrgStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgStatus);
                this.columnCreateTime = new global::System.Data.DataColumn("CreateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new global::System.Data.DataColumn("ModifyTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                this.columnCloseUser = new global::System.Data.DataColumn("CloseUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseUser);
                this.columnCloseDate = new global::System.Data.DataColumn("CloseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseDate);
                this.columnCloseTime = new global::System.Data.DataColumn("CloseTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseTime);
                this.columnRelsUser = new global::System.Data.DataColumn("RelsUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsUser);
                this.columnRelsDate = new global::System.Data.DataColumn("RelsDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsDate);
                this.columnRelsTime = new global::System.Data.DataColumn("RelsTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsTime);
                // The final true makes this unique constraint the table's primary key, which is
                // what Rows.Find in FindByBomId searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("StandardBomKey1", new global::System.Data.DataColumn[] {
                                this.columnBomId}, true));
                // Auto-increment numbers new rows, AllowDBNull rejects a missing BomId, and Unique
                // repeats the key rule at the column level.
                this.columnBomId.AutoIncrement = true;
                this.columnBomId.AllowDBNull = false;
                this.columnBomId.Unique = true;
                // Defaults apply only to rows made by NewStandardBomRow and left unset: such a row
                // starts with UpdCount 0 and Status 1.
                this.columnUpdCount.DefaultValue = ((int)(0));
                this.columnUfts.ReadOnly = true;
                this.columnStatus.DefaultValue = ((byte)(1));
            }
            
            /// <summary>
            /// Returns a detached row with defaults filled in; it joins the table only once passed
            /// to AddStandardBomRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomRow NewStandardBomRow() {
                return ((StandardBomRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base class calls this for every new row, so every row in this table is a
            /// StandardBomRow, which keeps the casts in the indexer and event handlers valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new StandardBomRow(builder);
            }
            
            /// <summary>
            /// Tells the base class which row type this table holds so that typed row arrays are
            /// created with the right element type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(StandardBomRow);
            }
            
            /// <summary>
            /// Calls the base first so plain RowChanged subscribers run, then raises the typed
            /// event only when a handler is attached, wrapping the row and its action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.StandardBomRowChanged != null)) {
                    this.StandardBomRowChanged(this, new StandardBomRowChangeEvent(((StandardBomRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is committed; an exception thrown by a handler propagates out
            /// of the change and stops it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.StandardBomRowChanging != null)) {
                    this.StandardBomRowChanging(this, new StandardBomRowChangeEvent(((StandardBomRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row is marked deleted, so handlers should not read current values of
            /// the row, which are no longer available.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.StandardBomRowDeleted != null)) {
                    this.StandardBomRowDeleted(this, new StandardBomRowChangeEvent(((StandardBomRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a deletion takes effect, while the row's values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.StandardBomRowDeleting != null)) {
                    this.StandardBomRowDeleting(this, new StandardBomRowChangeEvent(((StandardBomRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Remove drops the row from the collection outright rather than marking it Deleted, so
            /// a later adapter update will not see a deletion for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveStandardBomRow(StandardBomRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Describes the table for XML serialization as a complex type: it registers the whole
            /// set's schema, then declares a content sequence and two fixed attributes that
            /// identify the set namespace and this table type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A throwaway set instance supplies the schema and namespace; adding its schema
                // lets the returned type refer to the full set's definitions.
                StandardBomDs ds = new StandardBomDs();
                xs.Add(ds.GetSchemaSerializable());
                // The first wildcard admits zero or more elements from the XML Schema namespace,
                // processed laxly, so an embedded inline schema may be present or absent.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard demands at least one element from the diffgram namespace,
                // where the row data travels with its change state.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Fixed attributes pin the set namespace and the table type name, letting a reader
                // match the XML back to this typed table.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "StandardBomDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class BomParentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column objects, created in InitClass and rebound in InitVars; the column
            /// properties below return these fields.
            /// </summary>
            private global::System.Data.DataColumn columnAutoId;
            
            private global::System.Data.DataColumn columnBomId;
            
            private global::System.Data.DataColumn columnParentId;
            
            private global::System.Data.DataColumn columnParentScrap;
            
            private global::System.Data.DataColumn columnSharingPartId;
            
            private global::System.Data.DataColumn columnUfts;
            
            /// <summary>
            /// Names the table BomParent and builds its schema; BeginInit and EndInit wrap
            /// InitClass so the column and constraint additions are treated as one initialization
            /// step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomParentDataTable() {
                this.TableName = "BomParent";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from another table, not its columns or rows; the
            /// source table must belong to a DataSet, since its DataSet is read for every
            /// comparison.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BomParentDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // Case sensitivity, locale and namespace are copied only where the source table
                // overrides its set's value, so settings inherited from the set stay inherited
                // here.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their names as strings, so two different culture objects
                // for the same culture count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, as they have no set-level
                // value to inherit.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Restores the table from serialized data through the base constructor, which rebuilds
            /// columns but not the cached fields, so InitVars rebinds them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected BomParentDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each accessor returns a field set by InitClass or InitVars; it is null if the named
            /// column is absent after a clone or deserialization.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoIdColumn {
                get {
                    return this.columnAutoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomIdColumn {
                get {
                    return this.columnBomId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentIdColumn {
                get {
                    return this.columnParentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentScrapColumn {
                get {
                    return this.columnParentScrap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SharingPartIdColumn {
                get {
                    return this.columnSharingPartId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            /// <summary>
            /// Reads the live row count from Rows and is hidden from designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Returns the typed row at the position; an index outside 0 to Count-1 throws from the
            /// Rows indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomParentRow this[int index] {
                get {
                    return ((BomParentRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Raised by the On overrides below, after the matching base events, with the row cast
            /// to BomParentRow.
            /// </summary>
            public event BomParentRowChangeEventHandler BomParentRowChanging;
            
            public event BomParentRowChangeEventHandler BomParentRowChanged;
            
            public event BomParentRowChangeEventHandler BomParentRowDeleting;
            
            public event BomParentRowChangeEventHandler BomParentRowDeleted;
            
            /// <summary>
            /// The row should come from NewBomParentRow; a row already attached elsewhere is
            /// rejected, and a repeated AutoId breaks the primary key and throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBomParentRow(BomParentRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Unlike the StandardBom add, the key is supplied by the caller as AutoId, and the
            /// BomId is taken from the StandardBom row passed in, which must not be null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomParentRow AddBomParentRow(string AutoId, StandardBomRow parentStandardBomRowByStandardBomBomParent, int ParentId, decimal ParentScrap, int SharingPartId, byte[] Ufts) {
                BomParentRow rowBomParentRow = ((BomParentRow)(this.NewRow()));
                // Positional values matching the InitClass column order: AutoId, BomId, ParentId,
                // ParentScrap, SharingPartId and Ufts.
                object[] columnValuesArray = new object[] {
                        AutoId,
                        parentStandardBomRowByStandardBomBomParent[0],
                        ParentId,
                        ParentScrap,
                        SharingPartId,
                        Ufts};
                // Writing every column through ItemArray replaces the defaults of 0 for
                // ParentScrap and SharingPartId with the arguments given.
                rowBomParentRow.ItemArray = columnValuesArray;
                // Adding checks that AutoId is non-null and unused; either failure throws and
                // leaves the row outside the table.
                this.Rows.Add(rowBomParentRow);
                return rowBomParentRow;
            }
            
            /// <summary>
            /// Searches the AutoId primary key set in InitClass and returns null when no row
            /// matches, with string comparison following the table's CaseSensitive setting.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomParentRow FindByAutoId(string AutoId) {
                return ((BomParentRow)(this.Rows.Find(new object[] {
                            AutoId})));
            }
            
            /// <summary>
            /// Yields rows as object for foreach; callers cast each one to BomParentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Rebinds the cached column fields on the copy, without which the column properties of
            /// the clone would return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                BomParentDataTable cln = ((BomParentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base class produce new tables of this typed class during copy and clone
            /// operations.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new BomParentDataTable();
            }
            
            /// <summary>
            /// Looks up each column by name; renaming a column in InitClass requires the same name
            /// here or the field becomes null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAutoId = base.Columns["AutoId"];
                this.columnBomId = base.Columns["BomId"];
                this.columnParentId = base.Columns["ParentId"];
                this.columnParentScrap = base.Columns["ParentScrap"];
                this.columnSharingPartId = base.Columns["SharingPartId"];
                this.columnUfts = base.Columns["Ufts"];
            }
            
            /// <summary>
            /// Builds the six columns in the order the typed add relies on, sets AutoId as primary
            /// key, then applies defaults and the read-only rule.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // AutoId is a string column, so keys are text and are compared as text by Find and
                // by the unique constraint.
                this.columnAutoId = new global::System.Data.DataColumn("AutoId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoId);
                this.columnBomId = new global::System.Data.DataColumn("BomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomId);
                this.columnParentId = new global::System.Data.DataColumn("ParentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentId);
                // ParentScrap is held as decimal, avoiding binary rounding of fractional scrap
                // amounts.
                this.columnParentScrap = new global::System.Data.DataColumn("ParentScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentScrap);
                this.columnSharingPartId = new global::System.Data.DataColumn("SharingPartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSharingPartId);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                // The true argument makes AutoId the primary key that FindByAutoId searches.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("StandardBomKey2", new global::System.Data.DataColumn[] {
                                this.columnAutoId}, true));
                // AutoId must be present and unique in every row, so a row lacking it cannot be
                // added.
                this.columnAutoId.AllowDBNull = false;
                this.columnAutoId.Unique = true;
                // Rows built through NewBomParentRow and left unset start with ParentScrap 0 and
                // SharingPartId 0.
                this.columnParentScrap.DefaultValue = ((decimal)(0));
                this.columnSharingPartId.DefaultValue = ((int)(0));
                // Ufts is marked read-only, so code outside loading should not expect to write it.
                this.columnUfts.ReadOnly = true;
            }
            
            /// <summary>
            /// Returns a detached row with defaults applied; it enters the table only through
            /// AddBomParentRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomParentRow NewBomParentRow() {
                return ((BomParentRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the base class for each new row, so every row in this table is a
            /// BomParentRow and the casts elsewhere hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new BomParentRow(builder);
            }
            
            /// <summary>
            /// Names the row type so the base class creates typed row arrays for this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(BomParentRow);
            }
            
            /// <summary>
            /// Runs the base handler first, then raises the typed event only when a subscriber
            /// exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.BomParentRowChanged != null)) {
                    this.BomParentRowChanged(this, new BomParentRowChangeEvent(((BomParentRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the change is committed; an exception from a handler propagates and
            /// stops the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.BomParentRowChanging != null)) {
                    this.BomParentRowChanging(this, new BomParentRowChangeEvent(((BomParentRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

#pragma warning restore 1591
