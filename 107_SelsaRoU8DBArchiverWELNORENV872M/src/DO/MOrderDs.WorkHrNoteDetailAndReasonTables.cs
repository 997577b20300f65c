/*
 * Defines two typed tables nested in MOrderDs, one for work-hour note detail lines and one for
 * work-hour note reasons, each with typed columns, typed rows and typed row events. The detail
 * table builds its columns, key and length limits in InitClass, wraps the base DataTable row
 * notifications into typed event arguments, and publishes an XML schema type that adds the
 * dataset's schema to a schema set only when no matching one is found there. The reason table is
 * built by its public constructor, copied from another table by its internal constructor, or
 * rebuilt by deserialization, Clone and InitVars, which rebind the column fields by name. The
 * column fields must be bound before the typed accessors or the add methods are used.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {

public partial class MOrderDs : global::System.Data.DataSet {
    
	public partial class sfc_workhrnotedetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
                
        /// <summary>
        /// Builds the detail table's schema: each column is created with its CLR type and added in
        /// a fixed order, and that order defines ItemArray positions, with WorkHrDId at index 0 and
        /// PWorkHr last. A unique constraint on WorkHrDId, flagged as primary key, then sets the
        /// table key, and nullability and string length limits follow. It runs once per new
        /// instance; running it again on the same table would throw, because a column with the same
        /// name already exists in Columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
		private void InitClass() {
			// WorkHrDId is added first, so it is position 0 in ItemArray and the column that the
			// primary-key constraint below refers to.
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
			// The Define fields mix types: Define26 and Define27 hold doubles, Define34 and
			// Define35 ints, Define36 and Define37 DateTimes, and the rest strings. A value
			// assigned to a row is converted to the column type, and a value that cannot be
			// converted throws.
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
			// MoRoutingShiftId, the four reason-code columns and WorkHrReasonDId come after the
			// Define block, so their ItemArray positions follow Define37.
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
			this.columnPWorkHr = new global::System.Data.DataColumn("PWorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
			base.Columns.Add(this.columnPWorkHr);
			// The final argument true makes this constraint the table's primary key, which is what
			// lets Rows.Find look rows up by WorkHrDId. While constraints are enforced, adding a
			// second row with the same WorkHrDId throws a ConstraintException.
			this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
								this.columnWorkHrDId}, true));
			// WorkHrDId and SortSeq reject DBNull, so a row missing either value fails when it is
			// added or when the change is ended. The other columns accept nulls.
			this.columnWorkHrDId.AllowDBNull = false;
			this.columnWorkHrDId.Unique = true;
			this.columnSortSeq.AllowDBNull = false;
			// MaxLength is enforced when a value is set: a 21-character EmployCode is rejected,
			// while 20 characters are accepted. The limits below are 60 for Define22 to Define25
			// and 120 for Define28 to Define33. The double, int and DateTime Define columns have
			// no length limit.
			this.columnEmployCode.MaxLength = 20;
			this.columnDefine22.MaxLength = 60;
			this.columnDefine23.MaxLength = 60;
			this.columnDefine24.MaxLength = 60;
			this.columnDefine25.MaxLength = 60;
			this.columnDefine28.MaxLength = 120;
			this.columnDefine29.MaxLength = 120;
			this.columnDefine30.MaxLength = 120;
			this.columnDefine31.MaxLength = 120;
			this.columnDefine32.MaxLength = 120;
			this.columnDefine33.MaxLength = 120;
            // All four reason-code columns share a 10-character limit, so an 11-character code is
            // rejected when it is assigned.
            this.columnReasonCode.MaxLength = 10;
            this.columnQualifiedReasonCode.MaxLength = 10;
            this.columnRefusedReasonCode.MaxLength = 10;
            this.columnScrapReasonCode.MaxLength = 10;
		}
        
        /// <summary>
        /// NewRow goes through NewRowFromBuilder below, so the cast to the typed row always
        /// succeeds. The row is detached and is not in Rows until it is added.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public sfc_workhrnotedetailRow Newsfc_workhrnotedetailRow() {
            return ((sfc_workhrnotedetailRow)(this.NewRow()));
        }

        /// <summary>
        /// The base NewRow calls this factory, and it is what makes every row created by this table
        /// a sfc_workhrnotedetailRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
            return new sfc_workhrnotedetailRow(builder);
        }
        
        /// <summary>
        /// Reports the typed row class to the base table, which uses it when it builds row arrays
        /// and typed rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override global::System.Type GetRowType() {
            return typeof(sfc_workhrnotedetailRow);
        }
        
        /// <summary>
        /// The base handler runs first, so subscribers to the untyped RowChanged event are notified
        /// before the bp field is invoked. bp is called only when it is non-null, and it gets this
        /// table and a typed event argument holding the row cast to sfc_workhrnotedetailRow and the
        /// same action.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
            base.OnRowChanged(e);
            if ((this.bp != null)) {
                this.bp(this, new sfc_workhrnotedetailRowChangeEvent(((sfc_workhrnotedetailRow)(e.Row)), e.Action));
            }
        }
        
        /// <summary>
        /// Same pattern as OnRowChanged, but before the change and through the bo field. An
        /// exception thrown by any subscriber here propagates to the caller and stops the change.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
            base.OnRowChanging(e);
            if ((this.bo != null)) {
                this.bo(this, new sfc_workhrnotedetailRowChangeEvent(((sfc_workhrnotedetailRow)(e.Row)), e.Action));
            }
        }
        
        /// <summary>
        /// Runs after a row was deleted and invokes the br field when it is set. The row is then in
        /// the Deleted state, so a handler reading its current values gets a
        /// DeletedRowInaccessibleException and must read the Original version instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
            base.OnRowDeleted(e);
            if ((this.br != null)) {
                this.br(this, new sfc_workhrnotedetailRowChangeEvent(((sfc_workhrnotedetailRow)(e.Row)), e.Action));
            }
        }
        
        /// <summary>
        /// Runs before a deletion and invokes the bq field when it is set. The row's values can
        /// still be read here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
            base.OnRowDeleting(e);
            if ((this.bq != null)) {
                this.bq(this, new sfc_workhrnotedetailRowChangeEvent(((sfc_workhrnotedetailRow)(e.Row)), e.Action));
            }
        }

        /// <summary>
        /// Rows.Remove takes the row out of the table entirely, not just marking it Deleted. This
        /// differs from row.Delete(), which leaves a Deleted row behind for later change
        /// processing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void Removesfc_workhrnotedetailRow(sfc_workhrnotedetailRow row) {
            this.Rows.Remove(row);
        }

        /// <summary>
        /// Builds the XML schema complex type for this table: a sequence of two wildcard elements
        /// plus fixed namespace and tableTypeName attributes. It then compares the dataset's
        /// serialized schema with each schema the set already holds for the same target namespace.
        /// On a match it returns the type without touching the set; otherwise it adds the schema
        /// and returns the same type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // This MOrderDs instance serves only to read the dataset Namespace and its
            // serializable schema.
            MOrderDs ds = new MOrderDs();
            global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
            any1.Namespace = "http://www.w3.org/2001/XMLSchema";
            // MinOccurs 0 and MaxOccurs decimal.MaxValue let the first wildcard appear any number
            // of times, including none. decimal.MaxValue is how XmlSchemaAny expresses an
            // unbounded count.
            any1.MinOccurs = new decimal(0);
            any1.MaxOccurs = decimal.MaxValue;
            any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any1);
            global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
            any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
            // The second wildcard must appear at least once. Its MaxOccurs keeps the default of 1.
            any2.MinOccurs = new decimal(1);
            any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any2);
            global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
            attribute1.Name = "namespace";
            // Fixing the attribute to the dataset's Namespace ties the table type to the schema
            // added or matched below.
            attribute1.FixedValue = ds.Namespace;
            type.Attributes.Add(attribute1);
            global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
            attribute2.Name = "tableTypeName";
            attribute2.FixedValue = "sfc_workhrnotedetailDataTable";
            type.Attributes.Add(attribute2);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema schema = ds.GetSchemaSerializable();
            // The comparison only runs when the set already holds schemas for this target
            // namespace. Otherwise execution falls straight to xs.Add.
            if (xs.Contains(schema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema2 = null;
                    // The candidate schema is serialized into s1 once, and each existing schema is
                    // then serialized into s2 for comparison.
                    schema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(schema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema2 = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        // SetLength(0) clears the previous candidate's bytes, so s2 holds only the
                        // current schema when lengths and bytes are compared.
                        s2.SetLength(0);
                        schema2.Write(s2);
                        // The streams can only match when their lengths are equal, so the byte
                        // loop runs only in that case. Both positions are rewound first because
                        // writing left them at the end.
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            // Each pass reads one byte from each stream and continues while s1 has
                            // bytes left and the pair is equal. The loop body is empty, because
                            // all of the work happens in the condition.
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            // When s1 has been read to its end, the schema is treated as already
                            // present and the type is returned without adding it again. The
                            // finally block still closes both streams.
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    // Both streams are closed on every exit path, including the early return and
                    // an exception thrown by Write.
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            // This point is reached when the set has no schema for the namespace or no candidate
            // matched. The schema is then added, and the same complex type is returned.
            xs.Add(schema);
            return type;
        }
    }
    
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
	[global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
	public partial class sfc_workhrnotereasonDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
        
        /// <summary>
        /// Holds the column looked up by the typed accessors. It is null until InitClass or
        /// InitVars has bound it, and it is rebound by name after Clone and deserialization.
        /// </summary>
        private global::System.Data.DataColumn columnWorkHrReasonDId;
        
        /// <summary>
        /// Holds the key of the parent work-hour sum row. The value-based
        /// Addsfc_workhrnotereasonRow fills it from the parent row's first column.
        /// </summary>
        private global::System.Data.DataColumn columnWorkHrSumId;
        
        private global::System.Data.DataColumn columnSortSeq;
        
        private global::System.Data.DataColumn columnQualifiedQty;
        
        private global::System.Data.DataColumn columnRefusedQty;
        
        private global::System.Data.DataColumn columnScrapQty;
        
        private global::System.Data.DataColumn columnWorkHr;
        
        private global::System.Data.DataColumn columnReasonCode;
        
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
        
        private global::System.Data.DataColumn columnPWorkHr;

        /// <summary>
        /// Backing delegates for the four typed row events.
        /// </summary>
        private sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowChangingHandler;

        private sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowChangedHandler;

        private sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowDeletingHandler;

        private sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowDeletedHandler;
        
        /// <summary>
        /// The table name is set before the columns are built. BeginInit and EndInit bracket
        /// InitClass so that the whole schema is set up as one initialization.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public sfc_workhrnotereasonDataTable() {
			this.TableName = "sfc_workhrnotereason";
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}
        
        /// <summary>
        /// Copies the naming and settings of an existing table without building any columns, so the
        /// column fields stay unbound until InitVars runs. CaseSensitive, Locale and Namespace are
        /// copied only when they differ from the source's DataSet, so values that match the DataSet
        /// are left to the defaults. Locale is compared by its string form, so an en-US table in an
        /// en-US DataSet is not copied. The source table must belong to a DataSet, because
        /// table.DataSet is dereferenced.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
        
        /// <summary>
        /// The base constructor restores the columns and rows from the serialized data. InitVars
        /// then binds the typed column fields to them by name, because no InitClass runs on this
        /// path.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected sfc_workhrnotereasonDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context) {
			this.InitVars();
		}
        
        /// <summary>
        /// Each ...Column accessor below returns the field bound by InitClass or InitVars, and
        /// returns null when that column was never bound.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn WorkHrReasonDIdColumn {
            get {
                return this.columnWorkHrReasonDId;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn WorkHrSumIdColumn {
            get {
                return this.columnWorkHrSumId;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn SortSeqColumn {
            get {
                return this.columnSortSeq;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn QualifiedQtyColumn {
            get {
                return this.columnQualifiedQty;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn RefusedQtyColumn {
            get {
                return this.columnRefusedQty;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn ScrapQtyColumn {
            get {
                return this.columnScrapQty;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn WorkHrColumn {
            get {
                return this.columnWorkHr;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn ReasonCodeColumn {
            get {
                return this.columnReasonCode;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define22Column {
            get {
                return this.columnDefine22;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define23Column {
            get {
                return this.columnDefine23;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define24Column {
            get {
                return this.columnDefine24;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define25Column {
            get {
                return this.columnDefine25;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define26Column {
            get {
                return this.columnDefine26;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define27Column {
            get {
                return this.columnDefine27;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define28Column {
            get {
                return this.columnDefine28;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define29Column {
            get {
                return this.columnDefine29;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define30Column {
            get {
                return this.columnDefine30;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define31Column {
            get {
                return this.columnDefine31;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define32Column {
            get {
                return this.columnDefine32;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define33Column {
            get {
                return this.columnDefine33;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define34Column {
            get {
                return this.columnDefine34;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define35Column {
            get {
                return this.columnDefine35;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define36Column {
            get {
                return this.columnDefine36;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn Define37Column {
            get {
                return this.columnDefine37;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public global::System.Data.DataColumn PWorkHrColumn {
            get {
                return this.columnPWorkHr;
            }
        }
        
        /// <summary>
        /// Mirrors Rows.Count, so it includes rows marked Deleted that are still in the collection.
        /// Browsable(false) hides it from property grids.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public int Count {
            get {
                return this.Rows.Count;
            }
        }
        
        /// <summary>
        /// The index goes straight to Rows, so an index outside 0..Count-1 throws there. The cast
        /// relies on every row being created through this table's typed row factory.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public sfc_workhrnotereasonRow this[int index] {
            get {
                return ((sfc_workhrnotereasonRow)(this.Rows[index]));
            }
        }
        
        /// <summary>
        /// The custom accessors combine handlers into the backing fields. Adding to a null field
        /// creates the delegate, and removing a handler that was never added leaves the field
        /// unchanged.
        /// </summary>
        public event sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowChanging {
            add {
                this.sfc_workhrnotereasonRowChangingHandler += value;
            }
            remove {
                this.sfc_workhrnotereasonRowChangingHandler -= value;
            }
        }

        public event sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowChanged {
            add {
                this.sfc_workhrnotereasonRowChangedHandler += value;
            }
            remove {
                this.sfc_workhrnotereasonRowChangedHandler -= value;
            }
        }

        public event sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowDeleting {
            add {
                this.sfc_workhrnotereasonRowDeletingHandler += value;
            }
            remove {
                this.sfc_workhrnotereasonRowDeletingHandler -= value;
            }
        }

        public event sfc_workhrnotereasonRowChangeEventHandler sfc_workhrnotereasonRowDeleted {
            add {
                this.sfc_workhrnotereasonRowDeletedHandler += value;
            }
            remove {
                this.sfc_workhrnotereasonRowDeletedHandler -= value;
            }
        }
        
        /// <summary>
        /// The row must come from this table's NewRow and be detached. A row that already belongs
        /// to a table, or that was created by another table, is rejected by Rows.Add.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public void Addsfc_workhrnotereasonRow(sfc_workhrnotereasonRow row) {
            this.Rows.Add(row);
        }
        
        /// <summary>
        /// Creates a row and fills it from one value per column, in column order, with position 1
        /// reserved for WorkHrSumId. The position is filled from the parent sum row when one is
        /// passed. The row is then added and returned, so any constraint failure surfaces here as
        /// an exception.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public sfc_workhrnotereasonRow Addsfc_workhrnotereasonRow(int WorkHrReasonDId, sfc_workhrnotesumRow parentsfc_workhrnotesumRowBysfc_workhrnotesum_sfc_workhrnotereason, int SortSeq, decimal QualifiedQty, decimal RefusedQty, decimal ScrapQty, decimal WorkHr, string ReasonCode, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, decimal PWorkHr) {
            sfc_workhrnotereasonRow rowsfc_workhrnotereasonRow = ((sfc_workhrnotereasonRow)(this.NewRow()));
            object[] columnValuesArray = new object[] {
                    WorkHrReasonDId,
                    null,
                    SortSeq,
                    QualifiedQty,
                    RefusedQty,
                    ScrapQty,
                    WorkHr,
                    ReasonCode,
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
                    PWorkHr};
            // Copies the parent row's first column into WorkHrSumId. For example, a parent whose
            // first column holds 42 gives WorkHrSumId 42. With a null parent, position 1 stays
            // null in the array.
            if ((parentsfc_workhrnotesumRowBysfc_workhrnotesum_sfc_workhrnotereason != null)) {
                columnValuesArray[1] = parentsfc_workhrnotesumRowBysfc_workhrnotesum_sfc_workhrnotereason[0];
            }
            // Assigning ItemArray converts and checks each value against its column, including
            // type and MaxLength, before Rows.Add applies the table's constraints.
            rowsfc_workhrnotereasonRow.ItemArray = columnValuesArray;
            this.Rows.Add(rowsfc_workhrnotereasonRow);
            return rowsfc_workhrnotereasonRow;
        }
        
        /// <summary>
        /// Rows.Find searches on the table's primary key and returns null when no row has this
        /// WorkHrReasonDId. It throws if the table has no primary key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public sfc_workhrnotereasonRow FindByWorkHrReasonDId(int WorkHrReasonDId) {
            return ((sfc_workhrnotereasonRow)(this.Rows.Find(new object[] {
                        WorkHrReasonDId})));
        }
        
        /// <summary>
        /// Enumerates the untyped Rows collection, so callers get objects and must cast each one to
        /// sfc_workhrnotereasonRow.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public virtual global::System.Collections.IEnumerator GetEnumerator() {
            return this.Rows.GetEnumerator();
        }
        
        /// <summary>
        /// base.Clone copies the schema but no rows, and creates the instance through
        /// CreateInstance. InitVars then rebinds the typed column fields to the clone's own
        /// columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        public override global::System.Data.DataTable Clone() {
            sfc_workhrnotereasonDataTable cln = ((sfc_workhrnotereasonDataTable)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// The base table calls this whenever it needs a fresh instance, such as during Clone, so
        /// the copy is this typed class and not a plain DataTable.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
        protected override global::System.Data.DataTable CreateInstance() {
            return new sfc_workhrnotereasonDataTable();
        }
        
        /// <summary>
        /// Rebinds every typed column field by name. The names must match the columns built by
        /// InitClass, because a name with no matching column leaves its field null rather than
        /// throwing.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
			this.columnPWorkHr = base.Columns["PWorkHr"];
		}
	}
}
}
#pragma warning restore 1591
