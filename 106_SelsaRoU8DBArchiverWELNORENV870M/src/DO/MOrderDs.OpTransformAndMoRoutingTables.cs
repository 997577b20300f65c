/*
 * Typed DataTable classes nested in MOrderDs give named, typed access to two tables,
 * sfc_optransform and sfc_morouting. sfc_optransformDataTable builds its column set once in
 * InitClass and keys it on TransformId. It creates rows of its own row type through
 * NewRowFromBuilder and turns each base row notification into a typed event after the base handler
 * has run. sfc_moroutingDataTable keeps one field per column. InitVars rebinds those fields by
 * column name whenever the columns come from elsewhere, as after deserialization or Clone, and its
 * column properties and positional Addsfc_moroutingRow rely on that binding and on the column
 * order.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    using System.Diagnostics;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {

        public partial class sfc_optransformDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Builds the table's schema by creating each column with its CLR type and adding it in
            /// turn, so the order of the Add calls sets the column ordinals that positional access
            /// such as ItemArray relies on. After all columns exist, TransformId becomes the
            /// primary key through a unique constraint, and TransformId and DocCode are made
            /// non-nullable. A value that can't be converted to a column's type fails when it is
            /// assigned to a row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // TransformId is added first, at ordinal 0, and the constraint at the end of this
                // method uses this field, so the field must hold the column before that constraint
                // is built.
                this.columnTransformId = new global::System.Data.DataColumn("TransformId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransformId);
                // DocCode is a string column whose default is DBNull, so a new row leaves it
                // DBNull until a value is assigned; with AllowDBNull set to false below, adding
                // such a row to the table is refused.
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
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                // TransformType, QcType and Status are byte columns, so they hold only values from
                // 0 to 255, while OpStatus is a short.
                this.columnTransformType = new global::System.Data.DataColumn("TransformType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransformType);
                this.columnOpStatus = new global::System.Data.DataColumn("OpStatus", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpStatus);
                // Quantity columns use decimal, so their values keep exact decimal digits rather
                // than the binary rounding of the double columns Define7 and Define16.
                this.columnTransOutQty = new global::System.Data.DataColumn("TransOutQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransOutQty);
                this.columnInMoRoutingDId = new global::System.Data.DataColumn("InMoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInMoRoutingDId);
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnDeclareQty = new global::System.Data.DataColumn("DeclareQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclareQty);
                this.columnMachiningQty = new global::System.Data.DataColumn("MachiningQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMachiningQty);
                this.columnDeclaredQty = new global::System.Data.DataColumn("DeclaredQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclaredQty);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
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
                // The Define columns mix types: Define4 and Define6 are DateTime, Define5 and
                // Define15 int, Define7 and Define16 double, and the rest string, so a value
                // written to one must fit that column's own type.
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
                // QcFlag, OutQcFlag and BFedFlag are bool columns that accept DBNull, so a new row
                // holds neither true nor false in them until one is set.
                this.columnQcFlag = new global::System.Data.DataColumn("QcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcFlag);
                this.columnOutQcFlag = new global::System.Data.DataColumn("OutQcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutQcFlag);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnInAuxUnitCode = new global::System.Data.DataColumn("InAuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInAuxUnitCode);
                this.columnInChangeRate = new global::System.Data.DataColumn("InChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInChangeRate);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnQualifiedReasonCode = new global::System.Data.DataColumn("QualifiedReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedReasonCode);
                this.columnRefusedReasonCode = new global::System.Data.DataColumn("RefusedReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedReasonCode);
                this.columnScrapReasonCode = new global::System.Data.DataColumn("ScrapReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapReasonCode);
                this.columnQcType = new global::System.Data.DataColumn("QcType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcType);
                this.columnCheckId = new global::System.Data.DataColumn("CheckId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckId);
                this.columnWorkHrId = new global::System.Data.DataColumn("WorkHrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrId);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnBFedFlag = new global::System.Data.DataColumn("BFedFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBFedFlag);
                // The final true argument makes this constraint the table's primary key, which
                // lets Rows.Find look rows up by TransformId, and a row whose TransformId already
                // exists in the table is rejected when it is added.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("databaseKey7", new global::System.Data.DataColumn[] {
                                this.columnTransformId}, true));
                // These settings make TransformId refuse DBNull and repeated values at column
                // level, matching the key constraint just added.
                this.columnTransformId.AllowDBNull = false;
                this.columnTransformId.Unique = true;
                // Within this schema DocCode is the only column besides TransformId that must be
                // set before a row can be added; the other columns keep the default of accepting
                // DBNull.
                this.columnDocCode.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached row built from the current schema, which is not part of the table
            /// until it is added; the cast holds because NewRowFromBuilder creates only
            /// sfc_optransformRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_optransformRow Newsfc_optransformRow() {
                return ((sfc_optransformRow)(this.NewRow()));
            }

            /// <summary>
            /// The base NewRow calls this to create each row, so the rows this table makes are
            /// sfc_optransformRow objects, and the casts in Newsfc_optransformRow and in the event
            /// overrides depend on that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_optransformRow(builder);
            }

            /// <summary>
            /// Reports the typed row class to the base DataTable so it knows which class this
            /// table's rows belong to.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_optransformRow);
            }

            /// <summary>
            /// Runs the base handling first, so the plain RowChanged event fires before the typed
            /// one. The typed event is raised only when a handler is attached and carries the row
            /// cast to sfc_optransformRow together with the action, such as Add or Change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_optransformRowChangedHandler != null)) {
                    this.sfc_optransformRowChangedHandler(this, new sfc_optransformRowChangeEvent(((sfc_optransformRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Same pattern before a change is committed: the base RowChanging event fires first,
            /// then the typed changing event, and an exception thrown from either handler
            /// propagates to the code making the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_optransformRowChangingHandler != null)) {
                    this.sfc_optransformRowChangingHandler(this, new sfc_optransformRowChangeEvent(((sfc_optransformRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after a row is deleted; the row handed on is the same object now in the
            /// Deleted state, so its current values can no longer be read by handlers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_optransformRowDeletedHandler != null)) {
                    this.sfc_optransformRowDeletedHandler(this, new sfc_optransformRowChangeEvent(((sfc_optransformRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before a deletion takes effect, base event first, so handlers still see the
            /// row with its current values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_optransformRowDeletingHandler != null)) {
                    this.sfc_optransformRowDeletingHandler(this, new sfc_optransformRowChangeEvent(((sfc_optransformRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row from the collection outright instead of marking it Deleted, so no
            /// pending deletion for it is left in the table's changes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_optransformRow(sfc_optransformRow row) {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Describes this table to XML serialization. It returns a complex type whose content
            /// is any XML Schema elements followed by a diffgram element, with fixed attributes
            /// naming the dataset's namespace and this table type. It also adds the dataset's own
            /// schema to xs unless a matching copy is found there.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh MOrderDs is built only to read its Namespace and its serializable
                // schema; none of its data is used.
                MOrderDs ds = new MOrderDs();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // The first wildcard accepts from zero to an unbounded number of elements from the
                // XML Schema namespace, validating them only where a definition is available.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // The second wildcard requires one diffgram element; MaxOccurs keeps its default
                // of 1, so exactly one is expected.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Both attributes use FixedValue, so a document that carries them must give
                // exactly these values.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "sfc_optransformDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // The dataset's schema is compared against what xs already holds for the same
                // target namespace before it is added.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // A comparison is only needed when xs already has schemas under that namespace;
                // otherwise execution skips to adding the schema.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // s1 receives the dataset schema once, while s2 is reused for each candidate
                    // schema in turn.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        // Each schema in xs under the same target namespace is serialized and
                        // checked against s1, and the first one taken as a match ends the method.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // SetLength(0) empties s2 so each candidate is written from the start
                            // and bytes from a longer earlier candidate can't remain.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Only candidates whose serialized length equals s1's are compared
                            // byte by byte; for example a 200-byte and a 201-byte form never reach
                            // the byte loop.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The empty loop reads one byte from each stream per pass,
                                // advancing both positions together, and stops at the first
                                // unequal pair or when s1 has no bytes left.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // When s1's position has reached its end, the candidate is taken
                                // as the same schema and the type is returned without adding
                                // another copy to xs.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The streams are closed whether the method returns early on a match,
                        // finishes the loop or throws.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when xs had no schema for the namespace or when no candidate matched; in
                // the second case the dataset schema is added alongside the differing ones.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Serializable()]
        public partial class sfc_moroutingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached column references used by the Column properties. InitVars sets each one by
            /// name, and a name missing from Columns leaves its field null because the column
            /// indexer returns null for an unknown name.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingId;
            
            /// <summary>
            /// MoId is the column that Addsfc_moroutingRow fills from a parent mom_orderRow rather
            /// than from a plain argument.
            /// </summary>
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnCreateDate;
            
            private global::System.Data.DataColumn columnCreateUser;
            
            private global::System.Data.DataColumn columnModifyDate;
            
            private global::System.Data.DataColumn columnModifyUser;
            
            private global::System.Data.DataColumn columnUpdCount;
            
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
            
            private global::System.Data.DataColumn columnVTid;
            
            /// <summary>
            /// Qty fills the last slot of Addsfc_moroutingRow's value array, so it must be the
            /// table's last column for that array to line up.
            /// </summary>
            private global::System.Data.DataColumn columnQty;
            
            /// <summary>
            /// Sets the table name before the columns are built and wraps InitClass in BeginInit
            /// and EndInit, so the schema setup is completed together when EndInit runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingDataTable() {
                this.TableName = "sfc_morouting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings from another table without copying its columns or rows.
            /// CaseSensitive, Locale and Namespace are copied only where they differ from the
            /// source's DataSet, so values the source merely inherited stay inherited here. table
            /// must belong to a DataSet, because table.DataSet is dereferenced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string form, so two distinct CultureInfo objects
                // for the same culture name count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied unconditionally, and the column fields
                // stay unset here until InitVars runs.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Used when the table is deserialized: the base constructor restores columns and rows,
            /// and InitVars then points the column fields at those restored columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected sfc_moroutingDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each Column property returns its cached field as is, so a caller gets null for any
            /// column whose field has not been bound.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingIdColumn {
                get {
                    return this.columnMoRoutingId;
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
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted whose deletion hasn't been
            /// accepted yet; Browsable(false) hides it from property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Indexes Rows by position and casts to the typed row; an index below 0 or at or above
            /// Count throws, and a row in the Deleted state is still returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingRow this[int index] {
                get {
                    return ((sfc_moroutingRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed row events that hand subscribers an sfc_moroutingRow rather than a plain
            /// DataRow.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event sfc_moroutingRowChangeEventHandler sfc_moroutingRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event sfc_moroutingRowChangeEventHandler sfc_moroutingRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event sfc_moroutingRowChangeEventHandler sfc_moroutingRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event sfc_moroutingRowChangeEventHandler sfc_moroutingRowDeleted;

            /// <summary>
            /// Adds a row made by this table's NewRow; a row already in a table, or made by another
            /// table, is refused with an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_moroutingRow(sfc_moroutingRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and adds a row from one argument per column. Values go into ItemArray by
            /// position, so the argument order must match the column order exactly. The second
            /// slot, MoId, comes from the parent row instead of an argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingRow Addsfc_moroutingRow(int MoRoutingId, mom_orderRow parentmom_orderRowBymom_ordersfc_morouting, int MoDId, System.DateTime CreateDate, string CreateUser, System.DateTime ModifyDate, string ModifyUser, int UpdCount, string Define1, string Define2, string Define3, System.DateTime Define4, int Define5, System.DateTime Define6, double Define7, string Define8, string Define9, string Define10, string Define11, string Define12, string Define13, string Define14, int Define15, double Define16, int VTid, decimal Qty) {
                sfc_moroutingRow rowsfc_moroutingRow = ((sfc_moroutingRow)(this.NewRow()));
                // Slot 1 starts as null, and if no parent row is given it stays null, which
                // ItemArray treats as no value supplied for that column.
                object[] columnValuesArray = new object[] {
                        MoRoutingId,
                        null,
                        MoDId,
                        CreateDate,
                        CreateUser,
                        ModifyDate,
                        ModifyUser,
                        UpdCount,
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
                        Qty};
                // With a parent, its item at index 0, its first column, is copied into MoId; for
                // example a parent whose first column holds 42 gives the new row MoId 42.
                if ((parentmom_orderRowBymom_ordersfc_morouting != null)) {
                    columnValuesArray[1] = parentmom_orderRowBymom_ordersfc_morouting[0];
                }
                // Assigning ItemArray converts each value to its column's type, so an
                // unconvertible value throws here, before the row is added.
                rowsfc_moroutingRow.ItemArray = columnValuesArray;
                // Adding enforces the table's constraints, such as non-null and unique columns, so
                // a violating row throws here and is not returned.
                this.Rows.Add(rowsfc_moroutingRow);
                return rowsfc_moroutingRow;
            }
            
            /// <summary>
            /// Looks the row up through the table's primary key and returns null when no row has
            /// that MoRoutingId; Rows.Find throws if the table has no primary key set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingRow FindByMoRoutingId(int MoRoutingId) {
                return ((sfc_moroutingRow)(this.Rows.Find(new object[] {
                            MoRoutingId})));
            }
            
            /// <summary>
            /// Enumerates Rows directly, so a foreach over the table yields each row as an object,
            /// including rows in the Deleted state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema into a table made by CreateInstance; InitVars then
            /// binds the clone's column fields to the clone's own columns by name, so its Column
            /// properties don't return the source table's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_moroutingDataTable cln = ((sfc_moroutingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base class create new instances of this typed table, for example during
            /// Clone, instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_moroutingDataTable();
            }
            
            /// <summary>
            /// Binds each column field to the column of the same name in Columns. It must run after
            /// the columns exist, and a renamed or absent column leaves its field null rather than
            /// throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoRoutingId = base.Columns["MoRoutingId"];
                this.columnMoId = base.Columns["MoId"];
                this.columnMoDId = base.Columns["MoDId"];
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
                this.columnQty = base.Columns["Qty"];
            }
        }
    }
}
#pragma warning restore 1591
