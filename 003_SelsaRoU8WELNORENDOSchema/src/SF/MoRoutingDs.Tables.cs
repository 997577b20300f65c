// The parts of the typed DataSet MoRoutingDs that its shipped pieces lack (the DataSet body, the missing
// tables and row constructors), written in the plain form of the generated code from the columns and
// relations its rows use.
namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    
    
    public partial class MoRoutingDs : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the Morouting table. InitClass assigns it when the DataSet is built,
        /// and InitVars reads it again by name after Clone. The Morouting property returns this
        /// field directly instead of searching Tables.
        /// </summary>
        private MoroutingDataTable tableMorouting;
        
        /// <summary>
        /// Detail table field. Its MoRoutingDId column is the parent side of the relations to
        /// MoroutingRes and MoroutingShift, and its MoRoutingId column is the child side of the
        /// relation to Morouting.
        /// </summary>
        private MoroutingDetailDataTable tableMoroutingDetail;
        
        /// <summary>
        /// Shift table field; its rows are children of detail rows through MoRoutingDId.
        /// </summary>
        private MoroutingShiftDataTable tableMoroutingShift;
        
        /// <summary>
        /// Inspection table field. Its MoRoutingInspId column is the parent side of the
        /// MoroutingDetailMoroutingInsp relation.
        /// </summary>
        private MoroutingInspDataTable tableMoroutingInsp;
        
        /// <summary>
        /// Resource table field; its rows are children of detail rows through MoRoutingDId.
        /// </summary>
        private MoroutingResDataTable tableMoroutingRes;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MoRoutingDs() {
            // InitClass runs between BeginInit and EndInit, the initialization bracket DataSet
            // provides, so the tables and relations are added while initialization is in progress
            // and EndInit completes it.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field without consulting Tables. If that table is later removed or
        /// replaced in Tables, this property keeps returning the old object until InitVars runs
        /// again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MoroutingDataTable Morouting {
            get {
                return this.tableMorouting;
            }
        }
        
        /// <summary>
        /// Cached detail table. Navigation from a Morouting row down to detail rows, and from a
        /// detail row to its shift and resource rows, goes through relations built on this table's
        /// columns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MoroutingDetailDataTable MoroutingDetail {
            get {
                return this.tableMoroutingDetail;
            }
        }
        
        /// <summary>
        /// Cached shift table, the table carrying the unique key on MoRoutingShiftId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MoroutingShiftDataTable MoroutingShift {
            get {
                return this.tableMoroutingShift;
            }
        }
        
        /// <summary>
        /// Cached inspection table, parent of detail rows through MoRoutingInspId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MoroutingInspDataTable MoroutingInsp {
            get {
                return this.tableMoroutingInsp;
            }
        }
        
        /// <summary>
        /// Cached resource table, child of detail rows through MoRoutingDId.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MoroutingResDataTable MoroutingRes {
            get {
                return this.tableMoroutingRes;
            }
        }
        
        /// <summary>
        /// Clone copies the schema (tables, columns, constraints and relations) but no rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // base.Clone creates the copy as an instance of this same class and copies the schema
            // into it, which is why the cast to MoRoutingDs holds.
            MoRoutingDs cln = ((MoRoutingDs)(base.Clone()));
            // InitVars reads every typed field again by name from the clone's own Tables. After
            // this, the clone's typed properties return the tables the clone actually holds, not
            // those of the original.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Rebinds each typed table field by name from Tables, then has each table that was found
        /// rebind its own column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            // If Tables has no table named Morouting, the indexer returns null, the field becomes
            // null and the table-level InitVars is skipped. The same guard repeats for each table
            // below.
            this.tableMorouting = ((MoroutingDataTable)(base.Tables["Morouting"]));
            if ((this.tableMorouting != null)) {
                this.tableMorouting.InitVars();
            }
            // The name strings here must equal the TableName each table constructor sets
            // (MoroutingDetail, MoroutingShift, MoroutingInsp, MoroutingRes). Any mismatch leaves
            // the field null instead of throwing.
            this.tableMoroutingDetail = ((MoroutingDetailDataTable)(base.Tables["MoroutingDetail"]));
            if ((this.tableMoroutingDetail != null)) {
                this.tableMoroutingDetail.InitVars();
            }
            this.tableMoroutingShift = ((MoroutingShiftDataTable)(base.Tables["MoroutingShift"]));
            if ((this.tableMoroutingShift != null)) {
                this.tableMoroutingShift.InitVars();
            }
            this.tableMoroutingInsp = ((MoroutingInspDataTable)(base.Tables["MoroutingInsp"]));
            if ((this.tableMoroutingInsp != null)) {
                this.tableMoroutingInsp.InitVars();
            }
            this.tableMoroutingRes = ((MoroutingResDataTable)(base.Tables["MoroutingRes"]));
            if ((this.tableMoroutingRes != null)) {
                this.tableMoroutingRes.InitVars();
            }
        }
        
        /// <summary>
        /// Builds the schema in a fixed order: DataSet settings first, then the five tables, then
        /// the four relations. Relations.Add needs the related tables to belong to this DataSet
        /// already, so adding a relation before its tables would throw.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName is the name of the root element when the DataSet is written as XML.
            this.DataSetName = "MoRoutingDs";
            // An empty prefix means the XML output carries no namespace prefix for this DataSet.
            this.Prefix = "";
            // XML namespace used when the DataSet is written or read as XML. Incoming elements are
            // matched against it.
            this.Namespace = "http://tempuri.org/MoRoutingDs.xsd";
            // The en-US culture governs string comparison and sorting inside the DataSet. It is
            // set before the tables are added, so they take this locale unless their own Locale
            // was set explicitly.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // With EnforceConstraints on, constraints such as the primary key on MoRoutingShiftId
            // are checked as rows are added or changed. Turned off, those checks would wait until
            // it is switched back on.
            this.EnforceConstraints = true;
            // Each table's constructor has already created its columns, so once all five are added
            // the column properties used by the relations below return real columns.
            this.tableMorouting = new MoroutingDataTable();
            base.Tables.Add(this.tableMorouting);
            this.tableMoroutingDetail = new MoroutingDetailDataTable();
            base.Tables.Add(this.tableMoroutingDetail);
            this.tableMoroutingShift = new MoroutingShiftDataTable();
            base.Tables.Add(this.tableMoroutingShift);
            this.tableMoroutingInsp = new MoroutingInspDataTable();
            base.Tables.Add(this.tableMoroutingInsp);
            this.tableMoroutingRes = new MoroutingResDataTable();
            base.Tables.Add(this.tableMoroutingRes);
            // Morouting is the parent and MoroutingDetail the child, matched on MoRoutingId. The
            // final false means no UniqueConstraint on the parent column and no
            // ForeignKeyConstraint on the child. A detail row whose MoRoutingId matches no
            // Morouting row is still accepted, and the relation serves navigation such as
            // GetChildRows and GetParentRow.
            this.Relations.Add(new global::System.Data.DataRelation("MoroutingMoroutingDetail", new global::System.Data.DataColumn[] {
                        this.tableMorouting.MoRoutingIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMoroutingDetail.MoRoutingIdColumn}, false));
            // The direction is the reverse of the name's order: MoroutingInsp is the parent and
            // MoroutingDetail the child, matched on MoRoutingInspId. For example, a detail row
            // with MoRoutingInspId 12 reaches, through this relation, the MoroutingInsp row whose
            // MoRoutingInspId is 12. The MoRoutingDId column of MoroutingInsp is used by none of
            // the four relations.
            this.Relations.Add(new global::System.Data.DataRelation("MoroutingDetailMoroutingInsp", new global::System.Data.DataColumn[] {
                        this.tableMoroutingInsp.MoRoutingInspIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMoroutingDetail.MoRoutingInspIdColumn}, false));
            // The detail table is the parent of resource rows by MoRoutingDId, and nothing limits
            // how many resource rows share one detail id. With no ForeignKeyConstraint created,
            // deleting a detail row does not cascade to its resource rows.
            this.Relations.Add(new global::System.Data.DataRelation("MoroutingDetailMoroutingRes", new global::System.Data.DataColumn[] {
                        this.tableMoroutingDetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMoroutingRes.MoRoutingDIdColumn}, false));
            // The same parent column feeds the shift relation, again without constraints. Shift
            // rows whose MoRoutingDId matches no detail row stay in MoroutingShift, and a detail
            // deletion leaves its shift rows in place.
            this.Relations.Add(new global::System.Data.DataRelation("MoroutingDetailMoroutingShift", new global::System.Data.DataColumn[] {
                        this.tableMoroutingDetail.MoRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMoroutingShift.MoRoutingDIdColumn}, false));
        }

        /// <summary>
        /// Handler signature for the Morouting row events. The argument object carries the affected
        /// row and the DataRowAction.
        /// </summary>
        public delegate void MoroutingRowChangeEventHandler(object sender, MoroutingRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class MoroutingRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Row the event concerns; set only by the constructor and exposed through Row.
            /// </summary>
            private MoroutingRow eventRow;
            
            /// <summary>
            /// Kind of change, a DataRowAction value such as Add, Change or Delete, exposed through
            /// Action.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values as given; no check is made on either argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingRowChangeEvent(MoroutingRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingRow Row {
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
        public partial class MoroutingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Delegate list behind MoroutingRowChanging. It is null while no handler is attached
            /// and becomes null again when the last handler is removed.
            /// </summary>
            private MoroutingRowChangeEventHandler moroutingRowChanging;

            /// <summary>
            /// Both accessors are marked Synchronized, which locks the table instance. Concurrent
            /// subscribe and unsubscribe calls on one table therefore run one at a time, and no
            /// handler is dropped from the combined delegate.
            /// </summary>
            public event MoroutingRowChangeEventHandler MoroutingRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.moroutingRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.moroutingRowChanging -= value;
                }
            }

            /// <summary>
            /// Delegate list behind MoroutingRowChanged, combined and split with += and -=.
            /// </summary>
            private MoroutingRowChangeEventHandler moroutingRowChanged;

            /// <summary>
            /// Same locking pattern as MoroutingRowChanging: add and remove hold the instance lock
            /// while the delegate is combined.
            /// </summary>
            public event MoroutingRowChangeEventHandler MoroutingRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.moroutingRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.moroutingRowChanged -= value;
                }
            }

            /// <summary>
            /// Delegate list behind MoroutingRowDeleting.
            /// </summary>
            private MoroutingRowChangeEventHandler moroutingRowDeleting;

            /// <summary>
            /// Synchronized accessors, as for the changing and changed events.
            /// </summary>
            public event MoroutingRowChangeEventHandler MoroutingRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.moroutingRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.moroutingRowDeleting -= value;
                }
            }

            /// <summary>
            /// Delegate list behind MoroutingRowDeleted.
            /// </summary>
            private MoroutingRowChangeEventHandler moroutingRowDeleted;

            /// <summary>
            /// Synchronized accessors; each handler attached here is removed by passing the same
            /// delegate to the remove accessor.
            /// </summary>
            public event MoroutingRowChangeEventHandler MoroutingRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.moroutingRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.moroutingRowDeleted -= value;
                }
            }
            /// <summary>
            /// Handles for the 29 columns of this table, exposed through the matching ...Column
            /// properties. The DataSet's InitClass reads MoRoutingIdColumn while building the
            /// MoroutingMoroutingDetail relation.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingId;
            private global::System.Data.DataColumn columnMoId;
            private global::System.Data.DataColumn columnMoDId;
            private global::System.Data.DataColumn columnCreateDate;
            private global::System.Data.DataColumn columnCreateUser;
            private global::System.Data.DataColumn columnModifyDate;
            private global::System.Data.DataColumn columnModifyUser;
            private global::System.Data.DataColumn columnUpdCount;
            private global::System.Data.DataColumn columnUfts;
            /// <summary>
            /// Define1 to Define16 are sixteen consecutive handles, each paired with a
            /// Define...Column property of the same number.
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
            private global::System.Data.DataColumn columnVTid;
            private global::System.Data.DataColumn columnCreateTime;
            private global::System.Data.DataColumn columnModifyTime;
            private global::System.Data.DataColumn columnQty;

            /// <summary>
            /// TableName is set before the columns are built and must stay Morouting, because the
            /// DataSet's InitVars finds this table by that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingDataTable() {
                this.TableName = "Morouting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Parent column of MoroutingMoroutingDetail. It must already hold a column when the
            /// DataSet's InitClass builds that relation, since DataRelation takes the column
            /// objects, not their names.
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
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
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
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }

            /// <summary>
            /// Same value as Rows.Count, so rows marked Deleted but not yet accepted are still
            /// counted. For example, three loaded rows with Delete called on one still give 3 until
            /// AcceptChanges, whereas a row that was Added and then deleted leaves Rows at once.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Typed positional access. The index must be 0 to Count - 1; with three rows, 0, 1 and
            /// 2 are valid and 3 makes DataRowCollection throw IndexOutOfRangeException. The cast
            /// throws if the row at that position is not a MoroutingRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingRow this[int index] {
                get {
                    return ((MoroutingRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Appends to Rows; throws ArgumentException if the row is already in a table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMoroutingRow(MoroutingRow row) {
                this.Rows.Add(row);
            }
        }

        public partial class MoroutingRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning table, cached once in the constructor as its typed class.
            /// </summary>
            private MoroutingDataTable tableMorouting;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoroutingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast succeeds only when the row is built for a MoroutingDataTable; a row
                // built for any other table makes it throw InvalidCastException.
                this.tableMorouting = ((MoroutingDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MoroutingDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Handles for the 49 detail columns. InitClass assigns them when the table is built,
            /// and InitVars assigns them again by name after Clone.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingDId;
            /// <summary>
            /// Child column of MoroutingMoroutingDetail, matched against Morouting.MoRoutingId.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingId;
            private global::System.Data.DataColumn columnMoId;
            private global::System.Data.DataColumn columnMoDId;
            private global::System.Data.DataColumn columnOpSeq;
            private global::System.Data.DataColumn columnOperationId;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnWcId;
            private global::System.Data.DataColumn columnStartDate;
            private global::System.Data.DataColumn columnDueDate;
            private global::System.Data.DataColumn columnSubFlag;
            private global::System.Data.DataColumn columnSVendorCode;
            private global::System.Data.DataColumn columnLtRate;
            private global::System.Data.DataColumn columnRemark;
            private global::System.Data.DataColumn columnBalQualifiedQty;
            private global::System.Data.DataColumn columnBalRefusedQty;
            private global::System.Data.DataColumn columnBalScrapQty;
            private global::System.Data.DataColumn columnBalDeclareQty;
            private global::System.Data.DataColumn columnBalMachiningQty;
            private global::System.Data.DataColumn columnLastFlag;
            private global::System.Data.DataColumn columnQualifiedQty;
            private global::System.Data.DataColumn columnRefusedQty;
            private global::System.Data.DataColumn columnScrapQty;
            /// <summary>
            /// Child column of MoroutingDetailMoroutingInsp, matched against
            /// MoroutingInsp.MoRoutingInspId.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingInspId;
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
            private global::System.Data.DataColumn columnReportFlag;
            private global::System.Data.DataColumn columnBFFlag;
            private global::System.Data.DataColumn columnFeeFlag;
            private global::System.Data.DataColumn columnPlanSubFlag;
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnDeliveryDays;
            private global::System.Data.DataColumn columnFirstFlag;

            /// <summary>
            /// TableName must stay MoroutingDetail, since the DataSet's InitVars looks this table
            /// up by that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingDetailDataTable() {
                this.TableName = "MoroutingDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Parent column shared by MoroutingDetailMoroutingRes and
            /// MoroutingDetailMoroutingShift. Changing its name or type affects both relations.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
                }
            }

            /// <summary>
            /// Child side of MoroutingMoroutingDetail; its int type matches the parent column, as
            /// the relation requires.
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
            public global::System.Data.DataColumn OpSeqColumn {
                get {
                    return this.columnOpSeq;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationIdColumn {
                get {
                    return this.columnOperationId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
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
            public global::System.Data.DataColumn SubFlagColumn {
                get {
                    return this.columnSubFlag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SVendorCodeColumn {
                get {
                    return this.columnSVendorCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LtRateColumn {
                get {
                    return this.columnLtRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalQualifiedQtyColumn {
                get {
                    return this.columnBalQualifiedQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalRefusedQtyColumn {
                get {
                    return this.columnBalRefusedQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalScrapQtyColumn {
                get {
                    return this.columnBalScrapQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalDeclareQtyColumn {
                get {
                    return this.columnBalDeclareQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BalMachiningQtyColumn {
                get {
                    return this.columnBalMachiningQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastFlagColumn {
                get {
                    return this.columnLastFlag;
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

            /// <summary>
            /// Child side of the link to MoroutingInsp. Setting it to an id that matches no
            /// inspection row is accepted, since that relation creates no constraint.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingInspIdColumn {
                get {
                    return this.columnMoRoutingInspId;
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
            public global::System.Data.DataColumn ReportFlagColumn {
                get {
                    return this.columnReportFlag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BFFlagColumn {
                get {
                    return this.columnBFFlag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeeFlagColumn {
                get {
                    return this.columnFeeFlag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanSubFlagColumn {
                get {
                    return this.columnPlanSubFlag;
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
            public global::System.Data.DataColumn DeliveryDaysColumn {
                get {
                    return this.columnDeliveryDays;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstFlagColumn {
                get {
                    return this.columnFirstFlag;
                }
            }

            /// <summary>
            /// Mirrors Rows.Count, including rows deleted but not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Throws IndexOutOfRangeException outside 0 to Count - 1. The cast assumes every row
            /// in Rows is a MoroutingDetailRow, which NewRowFromBuilder below guarantees for rows
            /// this table creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingDetailRow this[int index] {
                get {
                    return ((MoroutingDetailRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rows.Add throws ArgumentException for a row already in a table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMoroutingDetailRow(MoroutingDetailRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// NewRow calls NewRowFromBuilder below, which builds a MoroutingDetailRow, so the cast
            /// holds. The row stays detached until AddMoroutingDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingDetailRow NewMoroutingDetailRow() {
                return ((MoroutingDetailRow)(this.NewRow()));
            }

            /// <summary>
            /// IEnumerable support: foreach over the table walks Rows in order and yields each row
            /// as object, so loop code casts to MoroutingDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies columns and constraints but no rows. InitVars then rebinds the column fields
            /// to the copy's columns by name, so MoRoutingDIdColumn on the clone returns the
            /// clone's column and not the original's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MoroutingDetailDataTable cln = ((MoroutingDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable calls this when it needs a new table of the same kind, as Clone does. It
            /// returns a fresh MoroutingDetailDataTable whose constructor has already built the
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MoroutingDetailDataTable();
            }

            /// <summary>
            /// Each field is looked up by name in Columns. DataColumnCollection returns null for a
            /// name it lacks, so a field stays null when its column is absent instead of the method
            /// throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // These strings must stay identical to the names created in InitClass, because
                // this is the only path by which the fields are restored.
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnMoRoutingId = base.Columns["MoRoutingId"];
                this.columnMoId = base.Columns["MoId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnOperationId = base.Columns["OperationId"];
                this.columnDescription = base.Columns["Description"];
                this.columnWcId = base.Columns["WcId"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnSubFlag = base.Columns["SubFlag"];
                this.columnSVendorCode = base.Columns["SVendorCode"];
                this.columnLtRate = base.Columns["LtRate"];
                this.columnRemark = base.Columns["Remark"];
                this.columnBalQualifiedQty = base.Columns["BalQualifiedQty"];
                this.columnBalRefusedQty = base.Columns["BalRefusedQty"];
                this.columnBalScrapQty = base.Columns["BalScrapQty"];
                this.columnBalDeclareQty = base.Columns["BalDeclareQty"];
                this.columnBalMachiningQty = base.Columns["BalMachiningQty"];
                this.columnLastFlag = base.Columns["LastFlag"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnMoRoutingInspId = base.Columns["MoRoutingInspId"];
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
                this.columnReportFlag = base.Columns["ReportFlag"];
                this.columnBFFlag = base.Columns["BFFlag"];
                this.columnFeeFlag = base.Columns["FeeFlag"];
                this.columnPlanSubFlag = base.Columns["PlanSubFlag"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnDeliveryDays = base.Columns["DeliveryDays"];
                this.columnFirstFlag = base.Columns["FirstFlag"];
            }

            /// <summary>
            /// Creates the 49 columns and adds each to Columns in this order. That order fixes the
            /// column ordinals, so it decides the positions in ItemArray. This method declares no
            /// key or constraint.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The arguments are column name, CLR type, a null expression (a stored value, not
                // a computed column) and MappingType.Element (written as an XML element).
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                this.columnMoRoutingId = new global::System.Data.DataColumn("MoRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingId);
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                // OpSeq is stored as a string, so comparing or sorting it is textual: "9" sorts
                // after "10".
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnOperationId = new global::System.Data.DataColumn("OperationId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationId);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnWcId = new global::System.Data.DataColumn("WcId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcId);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnSubFlag = new global::System.Data.DataColumn("SubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubFlag);
                this.columnSVendorCode = new global::System.Data.DataColumn("SVendorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSVendorCode);
                // Rates and quantities here use decimal, so 0.1 plus 0.2 is exactly 0.3. Define26
                // and Define27 below are double and do not keep that exactness.
                this.columnLtRate = new global::System.Data.DataColumn("LtRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLtRate);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnBalQualifiedQty = new global::System.Data.DataColumn("BalQualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalQualifiedQty);
                this.columnBalRefusedQty = new global::System.Data.DataColumn("BalRefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalRefusedQty);
                this.columnBalScrapQty = new global::System.Data.DataColumn("BalScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalScrapQty);
                this.columnBalDeclareQty = new global::System.Data.DataColumn("BalDeclareQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalDeclareQty);
                this.columnBalMachiningQty = new global::System.Data.DataColumn("BalMachiningQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBalMachiningQty);
                this.columnLastFlag = new global::System.Data.DataColumn("LastFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastFlag);
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnMoRoutingInspId = new global::System.Data.DataColumn("MoRoutingInspId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingInspId);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                // The Define22 to Define37 columns are typed by number: 22-25 string, 26-27
                // double, 28-33 string, 34-35 int and 36-37 DateTime. The shift table declares the
                // same sixteen with the same types.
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
                this.columnReportFlag = new global::System.Data.DataColumn("ReportFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportFlag);
                this.columnBFFlag = new global::System.Data.DataColumn("BFFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBFFlag);
                this.columnFeeFlag = new global::System.Data.DataColumn("FeeFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeFlag);
                this.columnPlanSubFlag = new global::System.Data.DataColumn("PlanSubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanSubFlag);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnDeliveryDays = new global::System.Data.DataColumn("DeliveryDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeliveryDays);
                this.columnFirstFlag = new global::System.Data.DataColumn("FirstFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstFlag);
            }

            /// <summary>
            /// DataTable calls this whenever it creates a row, so NewRow and rows loaded into the
            /// table come out as MoroutingDetailRow objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MoroutingDetailRow(builder);
            }

            /// <summary>
            /// Reports the row class to DataTable, matching NewRowFromBuilder, so row arrays the
            /// table builds are typed as MoroutingDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MoroutingDetailRow);
            }
        }

        /// <summary>
        /// Handler signature for shift row events; the argument pairs a MoroutingShiftRow with its
        /// DataRowAction.
        /// </summary>
        public delegate void MoroutingShiftRowChangeEventHandler(object sender, MoroutingShiftRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class MoroutingShiftRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Shift row the event concerns, set only in the constructor.
            /// </summary>
            private MoroutingShiftRow eventRow;
            
            /// <summary>
            /// DataRowAction describing the change to that row.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and action as given, without checking either.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingShiftRowChangeEvent(MoroutingShiftRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Read-only access to the affected shift row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingShiftRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Read-only access to the action; handlers can compare it with DataRowAction.Delete,
            /// for example, to tell deletions apart.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        public partial class MoroutingShiftDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// NewRow goes through NewRowFromBuilder in this class, so the cast to
            /// MoroutingShiftRow holds. The row is detached until it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingShiftRow NewMoroutingShiftRow() {
                return ((MoroutingShiftRow)(this.NewRow()));
            }

            /// <summary>
            /// Builds the 27 shift columns, then declares the unique key. The key is added last
            /// because it needs the MoRoutingShiftId column to exist already.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Key column of the table, made unique and the primary key by the constraint at
                // the end of this method.
                this.columnMoRoutingShiftId = new global::System.Data.DataColumn("MoRoutingShiftId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingShiftId);
                // Child column of MoroutingDetailMoroutingShift; many shift rows may carry the
                // same MoRoutingDId.
                this.columnMoRoutingDId = new global::System.Data.DataColumn("MoRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingDId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnWorkShiftId = new global::System.Data.DataColumn("WorkShiftId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkShiftId);
                // Qty, CompletedQty and AuxQty are decimal columns.
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnCompletedQty = new global::System.Data.DataColumn("CompletedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompletedQty);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnEmployCode = new global::System.Data.DataColumn("EmployCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmployCode);
                this.columnEQId = new global::System.Data.DataColumn("EQId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEQId);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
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
                // Unique constraint named Constraint1 over MoRoutingShiftId; the true argument
                // also makes it the table's primary key, which forbids DBNull in that column. With
                // EnforceConstraints on, adding a second row with MoRoutingShiftId 5 when one
                // already exists throws ConstraintException, and a row left without a
                // MoRoutingShiftId is rejected. It also enables Rows.Find by MoRoutingShiftId.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnMoRoutingShiftId}, true));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row this table creates is a MoroutingShiftRow, which the cast in
                // NewMoroutingShiftRow depends on.
                return new MoroutingShiftRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Matches NewRowFromBuilder so the table's row arrays use MoroutingShiftRow.
                return typeof(MoroutingShiftRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MoroutingInspDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Handles for the 16 inspection columns, assigned in InitClass and again by name in
            /// InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingInspId;
            private global::System.Data.DataColumn columnQtMethod;
            private global::System.Data.DataColumn columnDtMethod;
            private global::System.Data.DataColumn columnDtRate;
            private global::System.Data.DataColumn columnDtNum;
            private global::System.Data.DataColumn columnDtStyle;
            private global::System.Data.DataColumn columnDtUnit;
            private global::System.Data.DataColumn columnQcProjectId;
            private global::System.Data.DataColumn columnQtLevel;
            private global::System.Data.DataColumn columnAqlVal;
            /// <summary>
            /// MoroutingInsp carries its own MoRoutingDId column, but the relation with
            /// MoroutingDetail runs through MoRoutingInspId instead.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingDId;
            private global::System.Data.DataColumn columnVTid;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnOpTransType;
            private global::System.Data.DataColumn columnCruleCode;
            private global::System.Data.DataColumn columnItestRule;

            /// <summary>
            /// TableName must stay MoroutingInsp, the name the DataSet's InitVars looks up.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingInspDataTable() {
                this.TableName = "MoroutingInsp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Parent column of MoroutingDetailMoroutingInsp. No UniqueConstraint is created for it
            /// there, so nothing in that relation stops two inspection rows from sharing an id.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingInspIdColumn {
                get {
                    return this.columnMoRoutingInspId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtMethodColumn {
                get {
                    return this.columnQtMethod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtMethodColumn {
                get {
                    return this.columnDtMethod;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtRateColumn {
                get {
                    return this.columnDtRate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtNumColumn {
                get {
                    return this.columnDtNum;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtStyleColumn {
                get {
                    return this.columnDtStyle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtUnitColumn {
                get {
                    return this.columnDtUnit;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcProjectIdColumn {
                get {
                    return this.columnQcProjectId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtLevelColumn {
                get {
                    return this.columnQtLevel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AqlValColumn {
                get {
                    return this.columnAqlVal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpTransTypeColumn {
                get {
                    return this.columnOpTransType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CruleCodeColumn {
                get {
                    return this.columnCruleCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItestRuleColumn {
                get {
                    return this.columnItestRule;
                }
            }

            /// <summary>
            /// Equals Rows.Count, including deleted rows not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Valid indexes are 0 to Count - 1; any other index throws IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingInspRow this[int index] {
                get {
                    return ((MoroutingInspRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rows.Add throws ArgumentException for a row already in a table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMoroutingInspRow(MoroutingInspRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// NewRowFromBuilder below makes the cast hold; the row is detached until
            /// AddMoroutingInspRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingInspRow NewMoroutingInspRow() {
                return ((MoroutingInspRow)(this.NewRow()));
            }

            /// <summary>
            /// Lets foreach walk Rows in order, each row yielded as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies the schema without rows, then rebinds the column fields to the copy's columns
            /// by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MoroutingInspDataTable cln = ((MoroutingInspDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Supplies a fresh MoroutingInspDataTable whenever DataTable needs a new instance of
            /// this kind, as in Clone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MoroutingInspDataTable();
            }

            /// <summary>
            /// Rebinds each column field by name; a name absent from Columns leaves its field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoRoutingInspId = base.Columns["MoRoutingInspId"];
                this.columnQtMethod = base.Columns["QtMethod"];
                this.columnDtMethod = base.Columns["DtMethod"];
                this.columnDtRate = base.Columns["DtRate"];
                this.columnDtNum = base.Columns["DtNum"];
                this.columnDtStyle = base.Columns["DtStyle"];
                this.columnDtUnit = base.Columns["DtUnit"];
                this.columnQcProjectId = base.Columns["QcProjectId"];
                this.columnQtLevel = base.Columns["QtLevel"];
                this.columnAqlVal = base.Columns["AqlVal"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnVTid = base.Columns["VTid"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnOpTransType = base.Columns["OpTransType"];
                this.columnCruleCode = base.Columns["CruleCode"];
                this.columnItestRule = base.Columns["ItestRule"];
            }

            /// <summary>
            /// Creates the 16 inspection columns in ordinal order and declares no key or
            /// constraint.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoRoutingInspId = new global::System.Data.DataColumn("MoRoutingInspId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingInspId);
                this.columnQtMethod = new global::System.Data.DataColumn("QtMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtMethod);
                // DtMethod, DtStyle and QtLevel are short columns, while QtMethod is int; row code
                // must use the matching types.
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
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                // OpTransType and ItestRule are byte columns, so their values range from 0 to 255.
                this.columnOpTransType = new global::System.Data.DataColumn("OpTransType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpTransType);
                this.columnCruleCode = new global::System.Data.DataColumn("CruleCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCruleCode);
                this.columnItestRule = new global::System.Data.DataColumn("ItestRule", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItestRule);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Ensures every row this table creates is a MoroutingInspRow, which the cast in
                // NewMoroutingInspRow depends on.
                return new MoroutingInspRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Matches NewRowFromBuilder for the table's typed row arrays.
                return typeof(MoroutingInspRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MoroutingResDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Handles for the 13 resource columns, assigned in InitClass and again by name in
            /// InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnMoRoutingResId;
            private global::System.Data.DataColumn columnMoRoutingDId;
            private global::System.Data.DataColumn columnResSeq;
            private global::System.Data.DataColumn columnResId;
            private global::System.Data.DataColumn columnResActivity;
            private global::System.Data.DataColumn columnResQty;
            private global::System.Data.DataColumn columnBaseType;
            private global::System.Data.DataColumn columnEffRate;
            private global::System.Data.DataColumn columnFeeType;
            private global::System.Data.DataColumn columnPlanFlag;
            private global::System.Data.DataColumn columnWorkHour;
            private global::System.Data.DataColumn columnVTid;
            private global::System.Data.DataColumn columnUfts;

            /// <summary>
            /// TableName must stay MoroutingRes, the name the DataSet's InitVars looks up.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingResDataTable() {
                this.TableName = "MoroutingRes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingResIdColumn {
                get {
                    return this.columnMoRoutingResId;
                }
            }

            /// <summary>
            /// Child column of MoroutingDetailMoroutingRes, matched against
            /// MoroutingDetail.MoRoutingDId.
            /// </summary>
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
            public global::System.Data.DataColumn ResActivityColumn {
                get {
                    return this.columnResActivity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResQtyColumn {
                get {
                    return this.columnResQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseTypeColumn {
                get {
                    return this.columnBaseType;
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
            public global::System.Data.DataColumn PlanFlagColumn {
                get {
                    return this.columnPlanFlag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHourColumn {
                get {
                    return this.columnWorkHour;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            /// <summary>
            /// Mirrors Rows.Count, with deleted but unaccepted rows still counted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// The index must be 0 to Count - 1; the cast assumes rows were made by this table's
            /// NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingResRow this[int index] {
                get {
                    return ((MoroutingResRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rows.Add throws ArgumentException for a row that already belongs to a table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMoroutingResRow(MoroutingResRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below builds MoroutingResRow; the row is
            /// detached until AddMoroutingResRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingResRow NewMoroutingResRow() {
                return ((MoroutingResRow)(this.NewRow()));
            }

            /// <summary>
            /// Lets foreach walk Rows in order, yielding each row as object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Copies the schema without rows, then InitVars points the column fields at the
            /// clone's columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MoroutingResDataTable cln = ((MoroutingResDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Fresh MoroutingResDataTable for Clone and other DataTable code that needs a new
            /// instance of this kind.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MoroutingResDataTable();
            }

            /// <summary>
            /// Name lookup per column; a missing name leaves its field null rather than throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoRoutingResId = base.Columns["MoRoutingResId"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnResSeq = base.Columns["ResSeq"];
                this.columnResId = base.Columns["ResId"];
                this.columnResActivity = base.Columns["ResActivity"];
                this.columnResQty = base.Columns["ResQty"];
                this.columnBaseType = base.Columns["BaseType"];
                this.columnEffRate = base.Columns["EffRate"];
                this.columnFeeType = base.Columns["FeeType"];
                this.columnPlanFlag = base.Columns["PlanFlag"];
                this.columnWorkHour = base.Columns["WorkHour"];
                this.columnVTid = base.Columns["VTid"];
                this.columnUfts = base.Columns["Ufts"];
            }

            /// <summary>
            /// Creates the 13 resource columns in ordinal order, with no key or constraint declared
            /// here.
            /// </summary>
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
                this.columnResActivity = new global::System.Data.DataColumn("ResActivity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResActivity);
                this.columnResQty = new global::System.Data.DataColumn("ResQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResQty);
                // BaseType, FeeType and PlanFlag are byte columns; ResQty, EffRate and WorkHour
                // are decimal.
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnEffRate = new global::System.Data.DataColumn("EffRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffRate);
                this.columnFeeType = new global::System.Data.DataColumn("FeeType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeType);
                this.columnPlanFlag = new global::System.Data.DataColumn("PlanFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanFlag);
                this.columnWorkHour = new global::System.Data.DataColumn("WorkHour", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHour);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Every row this table creates is a MoroutingResRow.
                return new MoroutingResRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Matches NewRowFromBuilder for typed row arrays.
                return typeof(MoroutingResRow);
            }
        }

        public partial class MoroutingResRow : global::System.Data.DataRow {

            /// <summary>
            /// Owning table, cached once in the constructor as its typed class.
            /// </summary>
            private MoroutingResDataTable tableMoroutingRes;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoroutingResRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast requires the row to be built for a MoroutingResDataTable, which holds
                // for rows from NewRowFromBuilder above; a row built for another table type throws
                // InvalidCastException here.
                this.tableMoroutingRes = ((MoroutingResDataTable)(this.Table));
            }
        }
    }
}
