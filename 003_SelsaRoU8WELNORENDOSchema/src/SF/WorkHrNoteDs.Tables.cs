// The parts of the typed DataSet WorkHrNoteDs that its shipped pieces lack (the DataSet body, the missing
// tables and row constructors), written in the plain form of the generated code from the columns and
// relations its rows use.
namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    
    
    public partial class WorkHrNoteDs : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed head table. InitClass creates it and adds it to Tables, so this field and
        /// Tables["WorkhrNote"] refer to the same object. In a clone the field would still refer to
        /// a table the base Clone has discarded, which is why Clone calls InitVars to point it at
        /// the table of that name again.
        /// </summary>
        private WorkhrNoteDataTable tableWorkhrNote;
        
        /// <summary>
        /// Child table of the head, joined on WorkHrId by the relation WorkhrNoteWorkhrNoteSum. It
        /// is also the parent of WorkhrNoteReason, joined on WorkHrSumId. The field follows the
        /// same set-in-InitClass, re-read-in-InitVars rule as the head table field.
        /// </summary>
        private WorkhrNoteSumDataTable tableWorkhrNoteSum;
        
        /// <summary>
        /// Middle level of the three-level chain. Its rows are children of WorkhrNoteSum through
        /// WorkHrSumId and parents of WorkhrNoteDetail through WorkHrReasonDId, so a reason row
        /// links a sum row to its detail rows.
        /// </summary>
        private WorkhrNoteReasonDataTable tableWorkhrNoteReason;
        
        /// <summary>
        /// Lowest level of the chain. The table has neither a WorkHrId nor a WorkHrSumId column, so
        /// finding a detail row's head means walking up three relations: from detail to reason,
        /// from reason to sum, and from sum to head.
        /// </summary>
        private WorkhrNoteDetailDataTable tableWorkhrNoteDetail;
        
        /// <summary>
        /// Flat table whose columns join the detail columns with the sum columns. Its one relation
        /// ties it to the head by WorkHrId. No relation ties it to WorkhrNoteSum, WorkhrNoteReason
        /// or WorkhrNoteDetail, so its rows are never returned by GetChildRows on rows of those
        /// tables.
        /// </summary>
        private WorkhrNoteSumDetailDataTable tableWorkhrNoteSumDetail;
        
        /// <summary>
        /// The constructor builds the whole schema, five tables and four relations, between
        /// BeginInit and EndInit so that InitClass runs as one initialization of the DataSet.
        /// DataSet.Clone also creates its copy through this parameterless constructor, so every
        /// clone first builds this full schema. The base class then clears it and copies in the
        /// source's schema instead.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public WorkHrNoteDs() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field without a name lookup, so it is cheap inside loops. After a
        /// Clone it returns the clone's own table only because Clone runs InitVars first.
        /// Browsable(false) keeps designer property grids from listing it. DebuggerNonUserCode lets
        /// the debugger step over these generated members.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public WorkhrNoteDataTable WorkhrNote {
            get {
                return this.tableWorkhrNote;
            }
        }
        
        /// <summary>
        /// Same cached-field pattern as WorkhrNote. For a head row h,
        /// h.GetChildRows("WorkhrNoteWorkhrNoteSum") yields the rows of this table whose WorkHrId
        /// equals h's WorkHrId. For example, with head WorkHrId 5 and sum rows holding 5, 5 and 7,
        /// it yields the two rows holding 5.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public WorkhrNoteSumDataTable WorkhrNoteSum {
            get {
                return this.tableWorkhrNoteSum;
            }
        }
        
        /// <summary>
        /// Same pattern. A sum row s reaches its reason rows by
        /// s.GetChildRows("WorkhrNoteSumWorkhrNoteReason"), which matches on WorkHrSumId. A reason
        /// row goes back up with GetParentRow and the same relation name. GetParentRow returns null
        /// when no sum row holds its value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public WorkhrNoteReasonDataTable WorkhrNoteReason {
            get {
                return this.tableWorkhrNoteReason;
            }
        }
        
        /// <summary>
        /// Same pattern. A reason row whose WorkHrReasonDId is 12 has as children every detail row
        /// holding 12 in WorkHrReasonDId. The match depends on that value alone, so detail rows
        /// meant for different heads but carrying the same number all come back together.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public WorkhrNoteDetailDataTable WorkhrNoteDetail {
            get {
                return this.tableWorkhrNoteDetail;
            }
        }
        
        /// <summary>
        /// Same pattern. Rows here hang off the head through WorkhrNoteWorkhrNoteSumDetail. Nothing
        /// in this DataSet keeps them in step with the WorkhrNoteSum or WorkhrNoteDetail rows of
        /// the same head. Whatever code fills the table decides what they hold.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public WorkhrNoteSumDetailDataTable WorkhrNoteSumDetail {
            get {
                return this.tableWorkhrNoteSumDetail;
            }
        }
        
        /// <summary>
        /// base.Clone creates an empty WorkHrNoteDs of the same runtime type and clears the schema
        /// that its constructor built. It then copies this DataSet's tables and relations into it,
        /// without any rows. The copy's five typed fields would still name the discarded tables, so
        /// InitVars re-reads them by name before the copy is returned. The cast holds because the
        /// base creates the runtime type, not a plain DataSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            WorkHrNoteDs cln = ((WorkHrNoteDs)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Binds each typed table field to the table of the same name now in Tables, then lets that
        /// table bind its own column fields. An absent name leaves the field null, skips that
        /// table's InitVars, and makes the matching property return null. A table of that name that
        /// is not the typed class makes the cast throw InvalidCastException. The strings here must
        /// match the TableName each table constructor sets.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableWorkhrNote = ((WorkhrNoteDataTable)(base.Tables["WorkhrNote"]));
            if ((this.tableWorkhrNote != null)) {
                this.tableWorkhrNote.InitVars();
            }
            this.tableWorkhrNoteSum = ((WorkhrNoteSumDataTable)(base.Tables["WorkhrNoteSum"]));
            if ((this.tableWorkhrNoteSum != null)) {
                this.tableWorkhrNoteSum.InitVars();
            }
            this.tableWorkhrNoteReason = ((WorkhrNoteReasonDataTable)(base.Tables["WorkhrNoteReason"]));
            if ((this.tableWorkhrNoteReason != null)) {
                this.tableWorkhrNoteReason.InitVars();
            }
            this.tableWorkhrNoteDetail = ((WorkhrNoteDetailDataTable)(base.Tables["WorkhrNoteDetail"]));
            if ((this.tableWorkhrNoteDetail != null)) {
                this.tableWorkhrNoteDetail.InitVars();
            }
            this.tableWorkhrNoteSumDetail = ((WorkhrNoteSumDetailDataTable)(base.Tables["WorkhrNoteSumDetail"]));
            if ((this.tableWorkhrNoteSumDetail != null)) {
                this.tableWorkhrNoteSumDetail.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the DataSet-wide properties, creates and adds the five tables, then adds the four
        /// relations. The order is required: a DataRelation can only be added to Relations when
        /// both of its tables already belong to this DataSet. Moving a Relations.Add above the
        /// Tables.Add of either of its tables makes the add throw.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the DataSet is written as XML through
            // WriteXml or GetXml, and it is the name the DataSet reports for itself.
            this.DataSetName = "WorkHrNoteDs";
            this.Prefix = "";
            // Sets the XML namespace used for the DataSet's elements. Tables that set no namespace
            // of their own take this one. Because Prefix is empty, the elements are written in
            // this namespace as the default namespace rather than behind a prefix.
            this.Namespace = "http://tempuri.org/WorkHrNoteDs.xsd";
            // The tables set no Locale of their own, so they take this culture. It governs string
            // comparison and sorting in Select, in DataView sorts and in expressions.
            // CaseSensitive keeps its default of false, so Select("ReasonCode = 'ab'") on
            // WorkhrNoteReason also matches a row holding "AB". Fixing the culture to en-US keeps
            // this behavior the same whatever the machine's current culture is.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // EnforceConstraints makes the DataSet check constraints as rows change. The four
            // relations below are built with createConstraints false, so they add no unique or
            // foreign key constraint for it to check. A child row whose key matches no parent row
            // is therefore accepted.
            this.EnforceConstraints = true;
            // Each table constructor runs its own InitClass, so once these lines run the column
            // accessors, such as tableWorkhrNote.WorkHrIdColumn, return real columns. The
            // relations below read those accessors and would receive null columns if the tables
            // were built afterwards.
            this.tableWorkhrNote = new WorkhrNoteDataTable();
            base.Tables.Add(this.tableWorkhrNote);
            this.tableWorkhrNoteSum = new WorkhrNoteSumDataTable();
            base.Tables.Add(this.tableWorkhrNoteSum);
            this.tableWorkhrNoteReason = new WorkhrNoteReasonDataTable();
            base.Tables.Add(this.tableWorkhrNoteReason);
            this.tableWorkhrNoteDetail = new WorkhrNoteDetailDataTable();
            base.Tables.Add(this.tableWorkhrNoteDetail);
            this.tableWorkhrNoteSumDetail = new WorkhrNoteSumDetailDataTable();
            base.Tables.Add(this.tableWorkhrNoteSumDetail);
            // The parent column is the head's WorkHrId and the child column is the sum's WorkHrId.
            // Both are int, which DataRelation requires: giving the two columns different types
            // makes this constructor throw. Because the last argument is false, the head's
            // WorkHrId gets no unique constraint and no change is cascaded. If a head's WorkHrId
            // changes from 0 to 5, its sum rows still hold 0 and GetChildRows finds none of them
            // until the caller sets them to 5.
            this.Relations.Add(new global::System.Data.DataRelation("WorkhrNoteWorkhrNoteSum", new global::System.Data.DataColumn[] {
                        this.tableWorkhrNote.WorkHrIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWorkhrNoteSum.WorkHrIdColumn}, false));
            // The same head key also parents WorkhrNoteSumDetail, so each head row has two
            // separate child sets, one in each table. With no foreign key constraint nothing
            // cascades, and deleting a head row leaves the rows of both child tables in place.
            this.Relations.Add(new global::System.Data.DataRelation("WorkhrNoteWorkhrNoteSumDetail", new global::System.Data.DataColumn[] {
                        this.tableWorkhrNote.WorkHrIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWorkhrNoteSumDetail.WorkHrIdColumn}, false));
            // Joins WorkhrNoteSum.WorkHrSumId to WorkhrNoteReason.WorkHrSumId, both int. The sum's
            // WorkHrSumId is not auto-numbered in this code, so a new sum row holds DBNull there
            // until a value is set. A reason row is attached only by giving it the same
            // WorkHrSumId value as its sum row.
            this.Relations.Add(new global::System.Data.DataRelation("WorkhrNoteSumWorkhrNoteReason", new global::System.Data.DataColumn[] {
                        this.tableWorkhrNoteSum.WorkHrSumIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWorkhrNoteReason.WorkHrSumIdColumn}, false));
            // Joins WorkhrNoteReason.WorkHrReasonDId to WorkhrNoteDetail.WorkHrReasonDId.
            // WorkhrNoteSumDetail also has a WorkHrReasonDId column, but no relation reads it, so
            // GetChildRows on a reason row never returns rows from that table.
            this.Relations.Add(new global::System.Data.DataRelation("WorkhrNoteReasonWorkhrNoteDetail", new global::System.Data.DataColumn[] {
                        this.tableWorkhrNoteReason.WorkHrReasonDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableWorkhrNoteDetail.WorkHrReasonDIdColumn}, false));
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class WorkhrNoteDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Column fields cached for the typed accessors. InitClass creates them, and InitVars
            /// re-reads them by name after a Clone. They cover 24 of the table's 32 columns. The 8
            /// columns added at the end of InitClass have no field and are reached as
            /// Columns["DocCode"] or row["DocCode"].
            /// </summary>
            private global::System.Data.DataColumn columnModifyUser;
            private global::System.Data.DataColumn columnUpdCount;
            private global::System.Data.DataColumn columnUfts;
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
            private global::System.Data.DataColumn columnCreateTime;
            private global::System.Data.DataColumn columnModifyTime;
            private global::System.Data.DataColumn columnReasonCode;
            /// <summary>
            /// WorkHrId is the parent key that both head relations read. It is the only column in
            /// the five tables that InitClass sets to AutoIncrement.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrId;

            /// <summary>
            /// Sets TableName before building the columns. Both CreateInstance and the base Clone
            /// come back to this constructor, so every copy of this table starts with the full
            /// column set. Clone then replaces that set with the source's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDataTable() {
                // This name must equal the string WorkHrNoteDs.InitVars passes to Tables[...]. If
                // the two differ, the DataSet's field is null after a clone. The name is also the
                // element name used when the table is written as XML.
                this.TableName = "WorkhrNote";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// The column accessors return the cached fields, so row[table.ModifyUserColumn] reads
            /// a value without a lookup by name. If InitVars found no column of the expected name,
            /// the accessor returns null, and indexing a row with it throws.
            /// </summary>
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

            /// <summary>
            /// Ufts is the byte[] column, and all five tables have one. Reading it from a row gives
            /// either a byte[] or DBNull.Value, so code that casts the value must check for DBNull
            /// first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            /// <summary>
            /// Define1 to Define16 differ only in the column they return. Each column's type is set
            /// in InitClass, and the types are not all string.
            /// </summary>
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
            public global::System.Data.DataColumn CreateTimeColumn {
                get {
                    return this.columnCreateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyTimeColumn {
                get {
                    return this.columnModifyTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }

            /// <summary>
            /// WorkHrIdColumn is read by WorkHrNoteDs.InitClass as the parent column of both head
            /// relations. It must therefore be non-null as soon as the table's constructor returns,
            /// which InitClass below ensures.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrIdColumn {
                get {
                    return this.columnWorkHrId;
                }
            }

            /// <summary>
            /// Rows.Count includes rows marked Deleted until AcceptChanges removes them. With 3
            /// rows, one of which has had Delete() called, Count is still 3. Reading the current
            /// values of the deleted row throws DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Positions run from 0 to Count - 1, and an index outside that range makes the
            /// DataRowCollection indexer throw. The cast holds because the table creates its rows
            /// through NewRowFromBuilder, which returns WorkhrNoteRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteRow this[int index] {
                get {
                    return ((WorkhrNoteRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must come from NewWorkhrNoteRow on this table and must not be added yet. A
            /// row that belongs to another table, or that is added twice, makes Rows.Add throw
            /// ArgumentException. Adding a head row adds no sum or detail rows; those go into their
            /// own tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddWorkhrNoteRow(WorkhrNoteRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns a detached row with this table's 32 columns. The row is not in Rows until
            /// AddWorkhrNoteRow. WorkHrId receives the next auto number when the row is created,
            /// with the default seed 0 and step 1. Two calls therefore give 0 and 1, even if the
            /// first row is never added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteRow NewWorkhrNoteRow() {
                return ((WorkhrNoteRow)(this.NewRow()));
            }

            /// <summary>
            /// Enumerates Rows, yielding each item as object. foreach (WorkhrNoteRow r in table)
            /// casts each item, and that cast holds for the reason given at the indexer. Deleted
            /// rows are included, as they are in Count.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone creates a new instance through CreateInstance, clears the columns that
            /// its constructor added, and copies this table's columns, including the 8 without
            /// fields. InitVars then binds the 24 fields to the copy's columns by name. The result
            /// has no rows and belongs to no DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WorkhrNoteDataTable cln = ((WorkhrNoteDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// The base Clone, and Copy through it, call this method to obtain an instance of this
            /// class. Without the override they would create a plain DataTable, and the cast in
            /// Clone would throw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkhrNoteDataTable();
            }

            /// <summary>
            /// Binds each field to the column of the same name. The strings must match the names
            /// used in InitClass exactly, or the field and its accessor become null. It is called
            /// by Clone here and by WorkHrNoteDs.InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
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
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnWorkHrId = base.Columns["WorkHrId"];
            }

            /// <summary>
            /// Adds the 32 columns in a fixed order, and their ordinals follow that order.
            /// ModifyUser is 0, WorkHrId is 23, DocCode is 24 and ModifyDate is 31. An ItemArray
            /// for this table therefore has 32 slots in that order. Inserting a column earlier
            /// shifts every later ordinal and breaks positional access such as row[24].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The null third argument means the column has no expression, so it stores values
                // rather than computing them. MappingType.Element writes the column as a child
                // element, not an attribute, in XML. AllowDBNull keeps its default of true, so a
                // new row holds DBNull here until a value is set.
                this.columnModifyUser = new global::System.Data.DataColumn("ModifyUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyUser);
                this.columnUpdCount = new global::System.Data.DataColumn("UpdCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdCount);
                // The byte[] type here matches the Ufts columns of the other four tables.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnDefine1 = new global::System.Data.DataColumn("Define1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine1);
                this.columnDefine2 = new global::System.Data.DataColumn("Define2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine2);
                this.columnDefine3 = new global::System.Data.DataColumn("Define3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine3);
                // The head's Define columns have mixed types. Define4 and Define6 are DateTime,
                // Define5 and Define15 are int, Define7 and Define16 are double, and the rest are
                // string. Storing "x" in Define5 throws ArgumentException because it cannot become
                // an int. An int such as 3 stored in Define7 is held as the double 3.0.
                this.columnDefine4 = new global::System.Data.DataColumn("Define4", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine4);
                this.columnDefine5 = new global::System.Data.DataColumn("Define5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine5);
                this.columnDefine6 = new global::System.Data.DataColumn("Define6", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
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
                this.columnCreateTime = new global::System.Data.DataColumn("CreateTime", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new global::System.Data.DataColumn("ModifyTime", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                // The sum and sum-detail WorkHrId columns that the relations join to this one are
                // also int. Changing this column's type without changing theirs makes the
                // DataRelation constructor in WorkHrNoteDs.InitClass throw.
                this.columnWorkHrId = new global::System.Data.DataColumn("WorkHrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrId);
                // a new note numbers itself until the save gives it its id, as the other document keys do
                this.columnWorkHrId.AutoIncrement = true;
                // the head columns of sfc_workhrnote that the shipped rows do not name
                base.Columns.Add("DocCode", typeof(string));
                // The columns added by name and type have no field, no typed accessor and no entry
                // in InitVars. Clone still copies them with the rest of the schema, so a clone has
                // them too, and code reaches them by name. They take ordinals 24 to 31 in the
                // order written.
                base.Columns.Add("DocDate", typeof(global::System.DateTime));
                base.Columns.Add("MoId", typeof(int));
                base.Columns.Add("MoDId", typeof(int));
                base.Columns.Add("MoRoutingId", typeof(int));
                base.Columns.Add("CreateDate", typeof(global::System.DateTime));
                base.Columns.Add("CreateUser", typeof(string));
                base.Columns.Add("ModifyDate", typeof(global::System.DateTime));
            }

            /// <summary>
            /// The base NewRow calls this method to create each row. Returning WorkhrNoteRow is
            /// what makes the casts in the indexer and in NewWorkhrNoteRow valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkhrNoteRow(builder);
            }

            /// <summary>
            /// Reports the row class to the base table. It must name the same class that
            /// NewRowFromBuilder creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WorkhrNoteRow);
            }
        }

        public partial class WorkhrNoteRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed table cached for this row and set once in the constructor. A row stays with
            /// one table, since Rows.Add of it into another table throws, so the field never needs
            /// updating.
            /// </summary>
            private WorkhrNoteDataTable tableWorkhrNote;

            /// <summary>
            /// The DataRowBuilder comes from the table's NewRowFromBuilder. base(rb) attaches the
            /// row to that builder's table, which is why this.Table is already usable on the next
            /// line.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal WorkhrNoteRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast holds because the builder passed in came from
                // WorkhrNoteDataTable.NewRowFromBuilder.
                this.tableWorkhrNote = ((WorkhrNoteDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class WorkhrNoteSumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// WorkHrSumId is the parent key that reason rows point to. It is a plain int with no
            /// AutoIncrement and no unique constraint. If two sum rows hold 9, GetChildRows on
            /// either one returns the same reason rows holding 9.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrSumId;
            /// <summary>
            /// WorkHrId is the child key of WorkhrNoteWorkhrNoteSum and must hold the head row's
            /// WorkHrId. A sum row for the head numbered 0 holds 0 here.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrId;
            /// <summary>
            /// SortSeq is a plain int, and nothing orders Rows by it: rows stay in insertion order.
            /// A sorted list needs Select with a sort of "SortSeq" or a DataView.
            /// </summary>
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnMoRoutingDId;
            /// <summary>
            /// The quantity and hour columns are decimal, so sums of them are exact for decimal
            /// fractions. For example, 0.1 + 0.2 gives exactly 0.3. The double Define26 and
            /// Define27 columns would give 0.30000000000000004.
            /// </summary>
            private global::System.Data.DataColumn columnQualifiedQty;
            private global::System.Data.DataColumn columnScrapQty;
            private global::System.Data.DataColumn columnRefusedQty;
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
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnPerWorkHr;
            private global::System.Data.DataColumn columnRemark;

            /// <summary>
            /// TableName "WorkhrNoteSum" is the string WorkHrNoteDs.InitVars looks up. Clone and
            /// CreateInstance come back through this constructor, as they do for the head table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumDataTable() {
                this.TableName = "WorkhrNoteSum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Read by WorkHrNoteDs.InitClass as the parent column of
            /// WorkhrNoteSumWorkhrNoteReason. It returns null if InitVars found no column of that
            /// name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrSumIdColumn {
                get {
                    return this.columnWorkHrSumId;
                }
            }

            /// <summary>
            /// Read by WorkHrNoteDs.InitClass as the child column of WorkhrNoteWorkhrNoteSum.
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
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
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
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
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
            /// Counts deleted rows until AcceptChanges removes them, as in the head table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Valid indexes run from 0 to Count - 1. The cast holds because NewRowFromBuilder
            /// below creates WorkhrNoteSumRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumRow this[int index] {
                get {
                    return ((WorkhrNoteSumRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// A sum row whose WorkHrId matches no head row is accepted, because the relation
            /// created no foreign key constraint. GetParentRow on such a row returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddWorkhrNoteSumRow(WorkhrNoteSumRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The new row holds DBNull in every column, including WorkHrSumId, because no column
            /// in this table has a default value or AutoIncrement.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumRow NewWorkhrNoteSumRow() {
                return ((WorkhrNoteSumRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The copy gets this table's 29 columns and no rows. InitVars then binds the 29 fields
            /// to the copy's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WorkhrNoteSumDataTable cln = ((WorkhrNoteSumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base Clone and Copy create this class, so the cast in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkhrNoteSumDataTable();
            }

            /// <summary>
            /// 29 lookups by name. Each string must match a name used in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrSumId = base.Columns["WorkHrSumId"];
                this.columnWorkHrId = base.Columns["WorkHrId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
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
                this.columnUfts = base.Columns["Ufts"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnPerWorkHr = base.Columns["PerWorkHr"];
                this.columnRemark = base.Columns["Remark"];
            }

            /// <summary>
            /// Adds 29 columns whose ordinals follow this order. WorkHrSumId is 0, WorkHrId is 1,
            /// SortSeq is 2, Define22 to Define37 are 8 to 23, Ufts is 24 and Remark is 28. The
            /// column types must stay equal to those of the columns with the same names in
            /// WorkhrNoteSumDetail if values are copied between the two tables by name.
            /// </summary>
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
                // Values stored in this decimal column are converted to decimal. A double 1.5 is
                // held as 1.5m, and a string that cannot be converted throws ArgumentException.
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                // Every line table in this DataSet uses the same Define layout. Define22 to
                // Define25 are string, Define26 and Define27 are double, Define28 to Define33 are
                // string, Define34 and Define35 are int, and Define36 and Define37 are DateTime.
                // Copying a Define value by name between WorkhrNoteSum, WorkhrNoteReason,
                // WorkhrNoteDetail and WorkhrNoteSumDetail therefore keeps its type.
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
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                // Ufts sits at ordinal 24 here and in WorkhrNoteReason, but at ordinal 8 in
                // WorkhrNoteDetail. Copying values between those tables by position would put them
                // in the wrong columns.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnPerWorkHr = new global::System.Data.DataColumn("PerWorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPerWorkHr);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
            }

            /// <summary>
            /// Creates the typed row for the base NewRow. This is what keeps the casts in the
            /// indexer and in NewWorkhrNoteSumRow valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkhrNoteSumRow(builder);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WorkhrNoteSumRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class WorkhrNoteReasonDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// WorkHrReasonDId is the parent key of WorkhrNoteReasonWorkhrNoteDetail. Like
            /// WorkHrSumId, it is a plain int with no AutoIncrement, so a new reason row holds
            /// DBNull until it is set.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrReasonDId;
            /// <summary>
            /// WorkHrSumId is the child key of WorkhrNoteSumWorkhrNoteReason and must hold the
            /// WorkHrSumId of its sum row.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrSumId;
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnQualifiedQty;
            private global::System.Data.DataColumn columnScrapQty;
            private global::System.Data.DataColumn columnRefusedQty;
            private global::System.Data.DataColumn columnWorkHr;
            /// <summary>
            /// ReasonCode string. Select filters on it follow the DataSet's en-US culture and
            /// ignore case, so 'ab' also matches 'AB'.
            /// </summary>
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
            private global::System.Data.DataColumn columnUfts;

            /// <summary>
            /// TableName "WorkhrNoteReason" must match the lookup in WorkHrNoteDs.InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteReasonDataTable() {
                this.TableName = "WorkhrNoteReason";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Read by WorkHrNoteDs.InitClass as the parent column of
            /// WorkhrNoteReasonWorkhrNoteDetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrReasonDIdColumn {
                get {
                    return this.columnWorkHrReasonDId;
                }
            }

            /// <summary>
            /// Read by WorkHrNoteDs.InitClass as the child column of WorkhrNoteSumWorkhrNoteReason.
            /// </summary>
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
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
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
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            /// <summary>
            /// Includes deleted rows until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Valid indexes run from 0 to Count - 1. The cast holds because NewRowFromBuilder
            /// creates WorkhrNoteReasonRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteReasonRow this[int index] {
                get {
                    return ((WorkhrNoteReasonRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// A reason row whose WorkHrSumId matches no sum row, or is DBNull, is accepted. Its
            /// GetParentRow then returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddWorkhrNoteReasonRow(WorkhrNoteReasonRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns a detached row that holds DBNull in all 25 columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteReasonRow NewWorkhrNoteReasonRow() {
                return ((WorkhrNoteReasonRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The copy has the 25 columns and no rows. InitVars binds the fields to the copy's
            /// columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WorkhrNoteReasonDataTable cln = ((WorkhrNoteReasonDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base Clone create this class, so the cast in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkhrNoteReasonDataTable();
            }

            /// <summary>
            /// 25 lookups by name, matching the names used in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrReasonDId = base.Columns["WorkHrReasonDId"];
                this.columnWorkHrSumId = base.Columns["WorkHrSumId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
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
                this.columnUfts = base.Columns["Ufts"];
            }

            /// <summary>
            /// Adds 25 columns whose ordinals follow this order. WorkHrReasonDId is 0, WorkHrSumId
            /// is 1, ReasonCode is 7, Define22 to Define37 are 8 to 23, and Ufts is 24. Positional
            /// code such as row[7] depends on that order.
            /// </summary>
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
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                // ReasonCode comes after the four quantity and hour columns here. Its ordinal is 7
                // in this table, which differs from its position in the head table.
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
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
            }

            /// <summary>
            /// Creates the typed row for the base NewRow, which keeps the casts in this table
            /// valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkhrNoteReasonRow(builder);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WorkhrNoteReasonRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class WorkhrNoteDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// WorkHrDId is the first column. No relation reads it, and it has no AutoIncrement, so
            /// its values are whatever the code that fills the table sets.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrDId;
            private global::System.Data.DataColumn columnSortSeq;
            /// <summary>
            /// WorkShiftId and EmployCode are plain columns. No relation in this DataSet reads
            /// them.
            /// </summary>
            private global::System.Data.DataColumn columnWorkShiftId;
            private global::System.Data.DataColumn columnEmployCode;
            private global::System.Data.DataColumn columnQualifiedQty;
            private global::System.Data.DataColumn columnScrapQty;
            private global::System.Data.DataColumn columnRefusedQty;
            private global::System.Data.DataColumn columnWorkHr;
            private global::System.Data.DataColumn columnUfts;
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
            /// WorkHrReasonDId is this table's only link upward. It is the child key of
            /// WorkhrNoteReasonWorkhrNoteDetail, and a detail row whose value matches no reason row
            /// has no parent.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrReasonDId;
            private global::System.Data.DataColumn columnEQId;
            private global::System.Data.DataColumn columnMoRoutingShiftId;
            /// <summary>
            /// ReasonCode and the three ReasonCode columns for qualified, refused and scrap
            /// quantities are independent strings. Nothing here ties any of them to the ReasonCode
            /// of the parent reason row.
            /// </summary>
            private global::System.Data.DataColumn columnReasonCode;
            private global::System.Data.DataColumn columnQualifiedReasonCode;
            private global::System.Data.DataColumn columnRefusedReasonCode;
            private global::System.Data.DataColumn columnScrapReasonCode;

            /// <summary>
            /// TableName "WorkhrNoteDetail" must match the lookup in WorkHrNoteDs.InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDetailDataTable() {
                this.TableName = "WorkhrNoteDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public global::System.Data.DataColumn QualifiedQtyColumn {
                get {
                    return this.columnQualifiedQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrColumn {
                get {
                    return this.columnWorkHr;
                }
            }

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

            /// <summary>
            /// Read by WorkHrNoteDs.InitClass as the child column of
            /// WorkhrNoteReasonWorkhrNoteDetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrReasonDIdColumn {
                get {
                    return this.columnWorkHrReasonDId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQIdColumn {
                get {
                    return this.columnEQId;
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

            /// <summary>
            /// Includes deleted rows until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Valid indexes run from 0 to Count - 1. The cast holds because NewRowFromBuilder
            /// creates WorkhrNoteDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDetailRow this[int index] {
                get {
                    return ((WorkhrNoteDetailRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// A detail row is accepted whether or not a reason row holds its WorkHrReasonDId. If
            /// none does, GetParentRow on the detail row returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddWorkhrNoteDetailRow(WorkhrNoteDetailRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns a detached row that holds DBNull in all 32 columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteDetailRow NewWorkhrNoteDetailRow() {
                return ((WorkhrNoteDetailRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The copy has the 32 columns and no rows. InitVars re-reads the fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WorkhrNoteDetailDataTable cln = ((WorkhrNoteDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkhrNoteDetailDataTable();
            }

            /// <summary>
            /// 32 lookups by name, matching the names used in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrDId = base.Columns["WorkHrDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnWorkShiftId = base.Columns["WorkShiftId"];
                this.columnEmployCode = base.Columns["EmployCode"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnWorkHr = base.Columns["WorkHr"];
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
                this.columnWorkHrReasonDId = base.Columns["WorkHrReasonDId"];
                this.columnEQId = base.Columns["EQId"];
                this.columnMoRoutingShiftId = base.Columns["MoRoutingShiftId"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnQualifiedReasonCode = base.Columns["QualifiedReasonCode"];
                this.columnRefusedReasonCode = base.Columns["RefusedReasonCode"];
                this.columnScrapReasonCode = base.Columns["ScrapReasonCode"];
            }

            /// <summary>
            /// Adds 32 columns whose ordinals follow this order. WorkHrDId is 0, Ufts is 8,
            /// Define22 to Define37 are 9 to 24, WorkHrReasonDId is 25, EQId is 26,
            /// MoRoutingShiftId is 27, ReasonCode is 28 and ScrapReasonCode is 31.
            /// WorkhrNoteSumDetail repeats these 32 columns in the same order, names and types.
            /// </summary>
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
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                // Ufts comes before the Define columns here, unlike in WorkhrNoteSum and
                // WorkhrNoteReason. Values copied from those tables must go by name, not by
                // position.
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
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                // WorkHrReasonDId is int, the same type as WorkhrNoteReason.WorkHrReasonDId. The
                // relation requires this.
                this.columnWorkHrReasonDId = new global::System.Data.DataColumn("WorkHrReasonDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrReasonDId);
                this.columnEQId = new global::System.Data.DataColumn("EQId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQId);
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
            }

            /// <summary>
            /// Creates the typed row for the base NewRow, which keeps the casts in this table
            /// valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkhrNoteDetailRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WorkhrNoteDetailRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class WorkhrNoteSumDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Fields for 42 columns. The first 32 repeat WorkhrNoteDetail's columns. The next
            /// seven carry the names and types of WorkhrNoteSum columns. The last three belong to
            /// this table alone.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrDId;
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnWorkShiftId;
            private global::System.Data.DataColumn columnEmployCode;
            private global::System.Data.DataColumn columnQualifiedQty;
            private global::System.Data.DataColumn columnScrapQty;
            private global::System.Data.DataColumn columnRefusedQty;
            private global::System.Data.DataColumn columnWorkHr;
            private global::System.Data.DataColumn columnUfts;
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
            private global::System.Data.DataColumn columnWorkHrReasonDId;
            private global::System.Data.DataColumn columnEQId;
            private global::System.Data.DataColumn columnMoRoutingShiftId;
            private global::System.Data.DataColumn columnReasonCode;
            private global::System.Data.DataColumn columnQualifiedReasonCode;
            private global::System.Data.DataColumn columnRefusedReasonCode;
            private global::System.Data.DataColumn columnScrapReasonCode;
            /// <summary>
            /// WorkHrSumId sits at ordinal 32. No relation reads it here, so a row of this table
            /// cannot be navigated to a WorkhrNoteSum row through the DataSet.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrSumId;
            /// <summary>
            /// WorkHrId sits at ordinal 33 and is the child key of WorkhrNoteWorkhrNoteSumDetail.
            /// It must hold the head's WorkHrId for GetChildRows on the head to find the row.
            /// </summary>
            private global::System.Data.DataColumn columnWorkHrId;
            private global::System.Data.DataColumn columnMoRoutingDId;
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnPerWorkHr;
            private global::System.Data.DataColumn columnRemark;
            /// <summary>
            /// SumSortSeq, SumRow and DetailRow are plain ints. A table can hold each column name
            /// only once, so this second sequence column beside SortSeq needs a name of its own.
            /// </summary>
            private global::System.Data.DataColumn columnSumSortSeq;
            private global::System.Data.DataColumn columnSumRow;
            private global::System.Data.DataColumn columnDetailRow;

            /// <summary>
            /// TableName "WorkhrNoteSumDetail" must match the lookup in WorkHrNoteDs.InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumDetailDataTable() {
                this.TableName = "WorkhrNoteSumDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public global::System.Data.DataColumn QualifiedQtyColumn {
                get {
                    return this.columnQualifiedQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrColumn {
                get {
                    return this.columnWorkHr;
                }
            }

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
            public global::System.Data.DataColumn WorkHrReasonDIdColumn {
                get {
                    return this.columnWorkHrReasonDId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQIdColumn {
                get {
                    return this.columnEQId;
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

            /// <summary>
            /// This column is in the schema but is not used by any relation in
            /// WorkHrNoteDs.InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrSumIdColumn {
                get {
                    return this.columnWorkHrSumId;
                }
            }

            /// <summary>
            /// Read by WorkHrNoteDs.InitClass as the child column of WorkhrNoteWorkhrNoteSumDetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrIdColumn {
                get {
                    return this.columnWorkHrId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SumSortSeqColumn {
                get {
                    return this.columnSumSortSeq;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SumRowColumn {
                get {
                    return this.columnSumRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DetailRowColumn {
                get {
                    return this.columnDetailRow;
                }
            }

            /// <summary>
            /// Includes deleted rows until AcceptChanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Valid indexes run from 0 to Count - 1. The cast holds because NewRowFromBuilder
            /// creates WorkhrNoteSumDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumDetailRow this[int index] {
                get {
                    return ((WorkhrNoteSumDetailRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// A row whose WorkHrId matches no head row is accepted. Adding rows here changes
            /// nothing in WorkhrNoteSum or WorkhrNoteDetail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddWorkhrNoteSumDetailRow(WorkhrNoteSumDetailRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns a detached row that holds DBNull in all 42 columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public WorkhrNoteSumDetailRow NewWorkhrNoteSumDetailRow() {
                return ((WorkhrNoteSumDetailRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The copy has the 42 columns and no rows. InitVars binds the fields to them by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                WorkhrNoteSumDetailDataTable cln = ((WorkhrNoteSumDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new WorkhrNoteSumDetailDataTable();
            }

            /// <summary>
            /// 42 lookups by name, matching the names used in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrDId = base.Columns["WorkHrDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnWorkShiftId = base.Columns["WorkShiftId"];
                this.columnEmployCode = base.Columns["EmployCode"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnWorkHr = base.Columns["WorkHr"];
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
                this.columnWorkHrReasonDId = base.Columns["WorkHrReasonDId"];
                this.columnEQId = base.Columns["EQId"];
                this.columnMoRoutingShiftId = base.Columns["MoRoutingShiftId"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnQualifiedReasonCode = base.Columns["QualifiedReasonCode"];
                this.columnRefusedReasonCode = base.Columns["RefusedReasonCode"];
                this.columnScrapReasonCode = base.Columns["ScrapReasonCode"];
                this.columnWorkHrSumId = base.Columns["WorkHrSumId"];
                this.columnWorkHrId = base.Columns["WorkHrId"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnPerWorkHr = base.Columns["PerWorkHr"];
                this.columnRemark = base.Columns["Remark"];
                // The last three lookups cover the columns that no other table in this DataSet
                // has.
                this.columnSumSortSeq = base.Columns["SumSortSeq"];
                this.columnSumRow = base.Columns["SumRow"];
                this.columnDetailRow = base.Columns["DetailRow"];
            }

            /// <summary>
            /// Adds 42 columns. Ordinals 0 to 31 match WorkhrNoteDetail column for column, so the
            /// 32 values of a detail row placed by position land in the matching columns. The
            /// columns after those are WorkHrSumId 32, WorkHrId 33, MoRoutingDId 34, AuxUnitCode
            /// 35, ChangeRate 36, PerWorkHr 37, Remark 38, SumSortSeq 39, SumRow 40 and DetailRow
            /// 41.
            /// </summary>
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
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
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
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnWorkHrReasonDId = new global::System.Data.DataColumn("WorkHrReasonDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrReasonDId);
                this.columnEQId = new global::System.Data.DataColumn("EQId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQId);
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
                // From here the sum columns follow with the same types as in WorkhrNoteSum, so a
                // value copied by name keeps its type. ChangeRate and PerWorkHr stay decimal on
                // both sides.
                this.columnWorkHrSumId = new global::System.Data.DataColumn("WorkHrSumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrSumId);
                this.columnWorkHrId = new global::System.Data.DataColumn("WorkHrId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrId);
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnPerWorkHr = new global::System.Data.DataColumn("PerWorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPerWorkHr);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                // SumSortSeq, SumRow and DetailRow take the last three ordinals, 39 to 41. No
                // relation or other table refers to them.
                this.columnSumSortSeq = new global::System.Data.DataColumn("SumSortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumSortSeq);
                this.columnSumRow = new global::System.Data.DataColumn("SumRow", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSumRow);
                this.columnDetailRow = new global::System.Data.DataColumn("DetailRow", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetailRow);
            }

            /// <summary>
            /// Creates the typed row for the base NewRow, which keeps the casts in this table
            /// valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new WorkhrNoteSumDetailRow(builder);
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(WorkhrNoteSumDetailRow);
            }
        }
    }
}
