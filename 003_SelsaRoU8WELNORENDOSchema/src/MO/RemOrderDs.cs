/*
 * Holds the typed order header table and order details table of the RemOrderDs data set. The
 * header table's InitClass creates its columns, constraints and column settings, while InitVars
 * only looks up columns that already exist by name and stores them in the column fields. Every row
 * the header table creates is an OrderRow, because NewRowFromBuilder and GetRowType both name that
 * type. The event overrides first run the base event and then raise a typed event when a handler
 * is attached. GetTypedTableSchema returns an XML schema type for the table and adds the data
 * set's schema to a schema set only when no byte-identical copy is already there.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    

    

    public partial class RemOrderDs : System.Data.DataSet, IOrderDs {
        
        public partial class OrderDataTable : global::System.Data.DataTable, IOrderDataTable, IDataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Fills each column field from base.Columns by name and creates or adds nothing, so it
            /// suits a table whose columns were built elsewhere, such as by deserialization. If a
            /// name is not found, the collection's string indexer returns null and that field stays
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Each name here must match the name given to the column in InitClass. A column
                // renamed in only one of the two places leaves its field null on this path.
                this.columnMoId = base.Columns["MoId"];
                this.columnMoCode = base.Columns["MoCode"];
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
            
            /// <summary>
            /// Creates the columns in this order, so their indexes follow it: MoId is Columns[0],
            /// MoCode is Columns[1], and so on. It then adds the two unique constraints and sets
            /// the column rules. MappingType.Element makes each column serialize as a child element
            /// in XML rather than as an attribute.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The constraints and column settings at the end of this method refer to
                // columnMoId and columnMoCode, so these fields must be assigned before those lines
                // run.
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
                // Ufts holds raw bytes, so it is typed byte[] rather than string. It is made
                // read-only further down.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnDefine1 = new global::System.Data.DataColumn("Define1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine1);
                this.columnDefine2 = new global::System.Data.DataColumn("Define2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine2);
                this.columnDefine3 = new global::System.Data.DataColumn("Define3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine3);
                // The Define columns do not share one type: some are string, some DateTime, some
                // int and some double. Any value assigned to one must convert to that column's own
                // type.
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
                this.columnCreateTime = new global::System.Data.DataColumn("CreateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new global::System.Data.DataColumn("ModifyTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                // Passing true makes this constraint the primary key, so MoId becomes the table's
                // PrimaryKey, and key lookups and merges match rows on MoId.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("RemOrderDsKey2", new global::System.Data.DataColumn[] {
                                this.columnMoId}, true));
                // Makes MoCode unique without making it a key. Adding a second row with a MoCode
                // already in the table throws a ConstraintException while constraints are
                // enforced.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("OrderKey1", new global::System.Data.DataColumn[] {
                                this.columnMoCode}, false));
                // New rows get MoId from the column's auto-increment seed and step, which keep
                // their defaults here (seed 0, step 1). Adding three rows to an empty table gives
                // them MoId 0, 1 and 2.
                this.columnMoId.AutoIncrement = true;
                // Setting MoId to DBNull on a row in the table throws, which keeps the primary key
                // filled.
                this.columnMoId.AllowDBNull = false;
                // States the same rule that RemOrderDsKey2 already enforces on MoId.
                this.columnMoId.Unique = true;
                // States the same rule that OrderKey1 enforces, on the MoCode column itself.
                this.columnMoCode.Unique = true;
                // Once a row is in the table, assigning to its Ufts field throws
                // ReadOnlyException. Values reach this column when rows are loaded, not when they
                // are edited.
                this.columnUfts.ReadOnly = true;
                // A new row starts with VTid 0 rather than DBNull, unless the caller sets it.
                this.columnVTid.DefaultValue = ((int)(0));
            }
            
            /// <summary>
            /// The cast holds because NewRow builds its row through NewRowFromBuilder. The returned
            /// row is detached and stays outside Rows until it is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow NewOrderRow() {
                return ((OrderRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this for each row it creates, whether through NewRow, loading or
            /// merging. That is why the casts to OrderRow in NewOrderRow and in the event overrides
            /// succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // Checks the handler field first, so no OrderRowChangeEvent object is built when
                // no one is subscribed.
                if ((this.orderRowChanged != null)) {
                    this.orderRowChanged(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.orderRowChanging != null)) {
                    this.orderRowChanging(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.orderRowDeleted != null)) {
                    this.orderRowDeleted(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.orderRowDeleting != null)) {
                    this.orderRowDeleting(this, new OrderRowChangeEvent(((OrderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderRow(OrderRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds a complex type whose content is any number of elements from the XML Schema
            /// namespace followed by one element from the diffgram namespace. It carries two fixed
            /// attributes that name the data set namespace and the table type. As a side effect, it
            /// adds the data set's schema to xs unless an identical schema is already present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A separate RemOrderDs instance is created only to read its Namespace and its
                // serializable schema. None of the caller's data is involved.
                RemOrderDs ds = new RemOrderDs();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // Allows zero or more elements from the XML Schema namespace, which is where an
                // inline schema would appear. Lax processing validates them only when a matching
                // definition is known.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // MinOccurs is 1 and MaxOccurs keeps its default of 1, so exactly one element from
                // the diffgram namespace is expected after the optional schema elements.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // A fixed value means the attribute can only equal the data set's Namespace.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // Ties the type to this table class by name. Any other value for the attribute
                // does not match the fixed value.
                attribute2.FixedValue = "OrderDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // This is the schema that is compared against xs below and added to it when no
                // identical copy is found.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Only when xs already holds a schema with the same target namespace do the
                // candidates need a byte-for-byte comparison. Otherwise the code goes straight to
                // the Add.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // The data set's schema is serialized once, and each candidate is compared
                        // against these bytes.
                        dsSchema.Write(s1);
                        // Walks every schema in xs that has this target namespace. The first one
                        // found byte-identical ends the method.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Empties s2 so that each candidate is written into a clean stream and
                            // bytes from an earlier, longer candidate do not remain.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Equal length is checked first, which is cheap, and the byte loop
                            // runs only when it passes.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Reads the two streams in step and stops at the end of s1 or at
                                // the first unequal pair. For example, with 5-byte streams that
                                // differ at the third byte, both positions reach 3 when the loop
                                // stops, so Position is 3, not 5, and the next candidate is tried.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Position at the end of s1 counts as a match, so the method
                                // returns without adding, which keeps xs from receiving the same
                                // schema twice.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // Runs on both exits, the early return inside the loop and the normal
                        // fall-through, so both streams are closed either way.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when xs had no schema in this namespace or none of them passed the
                // comparison above.
                xs.Add(dsSchema);
                return type;
            }
            
            /// <summary>
            /// IDataTable callers reach DataTable.Select through these methods. This overload
            /// returns the rows in the table's current view.
            /// </summary>
            global::System.Data.DataRow[] IDataTable.Select() {
                return this.Select();
            }
            
            /// <summary>
            /// The filter uses DataColumn expression syntax, for example "MoCode = 'A1'". A
            /// malformed expression makes Select throw.
            /// </summary>
            global::System.Data.DataRow[] IDataTable.Select(string filterExpression) {
                return this.Select(filterExpression);
            }
            
            /// <summary>
            /// Sort names columns with an optional ASC or DESC, for example "MoId DESC". The
            /// returned array is in that order.
            /// </summary>
            global::System.Data.DataRow[] IDataTable.Select(string filterExpression, string sort) {
                return this.Select(filterExpression, sort);
            }
            
            /// <summary>
            /// recordStates picks which row versions are searched, for example
            /// DataViewRowState.Deleted to list rows marked deleted but not yet accepted.
            /// </summary>
            global::System.Data.DataRow[] IDataTable.Select(string filterExpression, string sort, global::System.Data.DataViewRowState recordStates) {
                return this.Select(filterExpression, sort, recordStates);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class RemOrderDetailsDataTable : global::System.Data.DataTable, IOrderDetailsDataTable, IDataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Returns the class's own this[index] through the interface's row type, so
            /// IOrderDetailsDataTable users get a row without knowing the concrete class.
            /// </summary>
            IOrderDetailsRow IOrderDetailsDataTable.this[int index] {
                get {
                    return this[index];
                }
            }

            /// <summary>
            /// Each column field of the details table is returned as it stands by its matching
            /// property below. The internal copy constructor leaves these fields null, since it
            /// neither builds nor rebinds columns.
            /// </summary>
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnMoClass;
            
            private global::System.Data.DataColumn columnMoTypeId;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnMrpQty;
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnAuxQty;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            private global::System.Data.DataColumn columnMoLotCode;
            
            private global::System.Data.DataColumn columnWhCode;
            
            private global::System.Data.DataColumn columnMDeptCode;
            
            private global::System.Data.DataColumn columnSoType;
            
            private global::System.Data.DataColumn columnSoDId;
            
            private global::System.Data.DataColumn columnSoCode;
            
            private global::System.Data.DataColumn columnSoSeq;
            
            private global::System.Data.DataColumn columnDeclaredQty;
            
            private global::System.Data.DataColumn columnQualifiedInQty;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnOrgStatus;
            
            private global::System.Data.DataColumn columnBomId;
            
            private global::System.Data.DataColumn columnRoutingId;
            
            private global::System.Data.DataColumn columnCustBomId;
            
            private global::System.Data.DataColumn columnDemandId;
            
            private global::System.Data.DataColumn columnPlanCode;
            
            private global::System.Data.DataColumn columnPartId;
            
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
            
            private global::System.Data.DataColumn columnIsSfc;
            
            private global::System.Data.DataColumn columnIsCrp;
            
            private global::System.Data.DataColumn columnIsQc;
            
            private global::System.Data.DataColumn columnCloseDate;
            
            /// <summary>
            /// There are three separate byte-related column fields, Ufts1, Ufts2 and MpsUfts. Each
            /// has its own property, so code must pick the right one by name.
            /// </summary>
            private global::System.Data.DataColumn columnUfts1;
            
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
            
            private global::System.Data.DataColumn columnPartProLineId;
            
            private global::System.Data.DataColumn columnPartProLineDId;
            
            private global::System.Data.DataColumn columnDailyQty;
            
            private global::System.Data.DataColumn columnAuxDailyQty;
            
            private global::System.Data.DataColumn columnDays;
            
            private global::System.Data.DataColumn columnFUSD;
            
            private global::System.Data.DataColumn columnFUCD;
            
            private global::System.Data.DataColumn columnLUSD;
            
            private global::System.Data.DataColumn columnLUCD;
            
            private global::System.Data.DataColumn columnOrdFlag;
            
            private global::System.Data.DataColumn columnUfts2;
            
            private global::System.Data.DataColumn columnRelsDate;
            
            private global::System.Data.DataColumn columnRelsUser;
            
            private global::System.Data.DataColumn columnOrgDays;
            
            private global::System.Data.DataColumn columnOpScheduleType;
            
            private global::System.Data.DataColumn columnMpsUfts;
            
            private global::System.Data.DataColumn columnWcId;
            
            private global::System.Data.DataColumn columnIsAllocateIss;
            
            private global::System.Data.DataColumn columnWIPType;
            
            private global::System.Data.DataColumn columnSupplyWhCode;
            
            private global::System.Data.DataColumn columnReasonCode;

            private global::System.Data.DataColumn columnRemark;

            private global::System.Data.DataColumn columnCopyMoDId;

            private global::System.Data.DataColumn columnCopyBomId;

            private global::System.Data.DataColumn columnCopyRoutingId;

            private global::System.Data.DataColumn columnSourceMoCode;

            private global::System.Data.DataColumn columnSourceMoSeq;

            private global::System.Data.DataColumn columnSourceMoId;

            private global::System.Data.DataColumn columnSourceMoDId;

            private global::System.Data.DataColumn columnSourceQCCode;
            
            private global::System.Data.DataColumn columnSourceQCId;
            
            private global::System.Data.DataColumn columnSourceQCDId;
            
            private global::System.Data.DataColumn columnRelsTime;
            
            private global::System.Data.DataColumn columnCloseUser;
            
            private global::System.Data.DataColumn columnCloseTime;
            
            private global::System.Data.DataColumn columnOrgClsTime;
            
            private global::System.Data.DataColumn columnCostItemCode;
            
            private global::System.Data.DataColumn columnCostItemName;
            
            private global::System.Data.DataColumn columnAuditStatus;
            
            private global::System.Data.DataColumn columnIsWFControlled;
            
            /// <summary>
            /// Stored under this exact name. Its property and any lookup by field must use the same
            /// spelling.
            /// </summary>
            private global::System.Data.DataColumn columniVerifyState;
            
            /// <summary>
            /// Nothing reads or sets these four handlers: the typed row events of the details table
            /// (RemOrderDetailsRowChanging and the others) are plain events of their own, unlike the
            /// order table's, which orderRowChanging, orderRowChanged, orderRowDeleting and
            /// orderRowDeleted back.
            /// </summary>
            private RemOrderDetailsRowChangeEventHandler si;
            
            private RemOrderDetailsRowChangeEventHandler sj;
            
            private RemOrderDetailsRowChangeEventHandler sk;
            
            private RemOrderDetailsRowChangeEventHandler sl;
            
            /// <summary>
            /// TableName is set before InitClass runs, so the columns are added to a table that
            /// already has its final name. BeginInit and EndInit bracket the setup, so the table
            /// finishes its initialization once, at EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RemOrderDetailsDataTable() {
                this.TableName = "RemOrderDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RemOrderDetailsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when the source table overrides its data set's
                // value. Otherwise this table keeps following whichever data set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // The locales are compared by their ToString text, the culture name, so two
                // CultureInfo objects for the same culture count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                // The Namespace is likewise copied only when it differs from the data set's value,
                // so an inherited namespace stays inherited.
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, since neither one is
                // compared with the data set.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base constructor restores the columns and data from the serialized form.
            /// InitVars then points the column fields at those restored columns, so the properties
            /// below return them instead of null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected RemOrderDetailsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// These Column properties return their field as is and may return null if the columns
            /// were never built or bound. Pass them to a DataRow's indexer, or use them in
            /// expressions, to avoid spelling out the names.
            /// </summary>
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
            
            /// <summary>
            /// Qty, MrpQty, AuxQty and the later quantity columns each have their own field, so
            /// reading one tells nothing about the others.
            /// </summary>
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
            public global::System.Data.DataColumn SoTypeColumn {
                get {
                    return this.columnSoType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoDIdColumn {
                get {
                    return this.columnSoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoCodeColumn {
                get {
                    return this.columnSoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoSeqColumn {
                get {
                    return this.columnSoSeq;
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
            
            /// <summary>
            /// Free1 through Free10 follow the same pattern, one field and one property each, with
            /// nothing linking their values.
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
            
            /// <summary>
            /// IsSfc, IsCrp and IsQc are separate columns. Each property only hands back its own
            /// column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsSfcColumn {
                get {
                    return this.columnIsSfc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsCrpColumn {
                get {
                    return this.columnIsCrp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsQcColumn {
                get {
                    return this.columnIsQc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseDateColumn {
                get {
                    return this.columnCloseDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ufts1Column {
                get {
                    return this.columnUfts1;
                }
            }
            
            /// <summary>
            /// Define22 through Define37 each have a field and a property, with no gaps in the
            /// numbering in between.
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
            
            /// <summary>
            /// FUSD, FUCD, LUSD and LUCD are four distinct columns. Use the property whose name
            /// matches exactly.
            /// </summary>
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
            public global::System.Data.DataColumn OrdFlagColumn {
                get {
                    return this.columnOrdFlag;
                }
            }
            
            /// <summary>
            /// Ufts2 is a separate column from Ufts1 above. A change to one does not touch the
            /// other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ufts2Column {
                get {
                    return this.columnUfts2;
                }
            }
            
            /// <summary>
            /// Like the other properties, this returns the field without a lookup, so its result is
            /// only as current as the last InitClass or InitVars run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsDateColumn {
                get {
                    return this.columnRelsDate;
                }
            }
        }
    }
}
