// The parts of the typed DataSet PRoutingDs that its shipped pieces lack (the DataSet body, the missing
// tables and row constructors), written in the plain form of the generated code from the columns and
// relations its rows use.
namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    
    
    public partial class PRoutingDs : global::System.Data.DataSet {
        
        /// <summary>
        /// Typed table fields. InitClass creates them and adds them to Tables, and InitVars
        /// re-reads them from Tables by name. The five public table properties return them as they
        /// stand.
        /// </summary>
        private ProutingDataTable tableProuting;
        
        private ProutingPartDataTable tableProutingPart;
        
        private ProutingDetailDataTable tableProutingDetail;
        
        private ProutingDResDataTable tableProutingDRes;
        
        private ProutingDInspDataTable tableProutingDInsp;
        
        /// <summary>
        /// Builds the whole schema at construction. InitClass adds five empty tables and four
        /// relations between BeginInit and EndInit, so a new instance is ready for rows.
        /// DebuggerNonUserCode makes the debugger step over these members.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PRoutingDs() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field rather than looking the table up in Tables. After Clone this is
        /// the copy's own table, because InitVars rebinds it. It is null if no table named Prouting
        /// existed when InitVars last ran.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ProutingDataTable Prouting {
            get {
                return this.tableProuting;
            }
        }
        
        /// <summary>
        /// ProutingPart rows point back to a head row through PRoutingId by the
        /// ProutingProutingPart relation, so GetChildRows("ProutingProutingPart") on a Prouting row
        /// returns them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ProutingPartDataTable ProutingPart {
            get {
                return this.tableProutingPart;
            }
        }
        
        /// <summary>
        /// ProutingDetail has three roles. It is the child of Prouting on PRoutingId, the parent of
        /// ProutingDRes on PRoutingDId, and the child side of ProutingDetailProutingDInsp.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ProutingDetailDataTable ProutingDetail {
            get {
                return this.tableProutingDetail;
            }
        }
        
        /// <summary>
        /// Rows here link to ProutingDetail through PRoutingDId.
        /// GetChildRows("ProutingDetailProutingDRes") on a detail row returns the ProutingDRes rows
        /// carrying the same id.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ProutingDResDataTable ProutingDRes {
            get {
                return this.tableProutingDRes;
            }
        }
        
        /// <summary>
        /// In ProutingDetailProutingDInsp this table is the parent side. Its PRoutinginspId is the
        /// parent column and ProutingDetail.PRoutinginspId is the child column, so navigation runs
        /// from a row here to the detail rows that carry its id.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ProutingDInspDataTable ProutingDInsp {
            get {
                return this.tableProutingDInsp;
            }
        }
        
        /// <summary>
        /// base.Clone copies the schema (tables, columns and relations) into a new PRoutingDs
        /// without any rows. InitVars then points the cached table fields at the copy's own tables,
        /// so the clone's typed properties return the clone's tables.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            PRoutingDs cln = ((PRoutingDs)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Rebinds each cached table field by looking up its table name in Tables, then lets that
        /// table rebind its own column fields. A missing name gives null, and that table's InitVars
        /// is skipped. A table of that name that is not the typed class makes the cast throw
        /// InvalidCastException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableProuting = ((ProutingDataTable)(base.Tables["Prouting"]));
            if ((this.tableProuting != null)) {
                this.tableProuting.InitVars();
            }
            this.tableProutingPart = ((ProutingPartDataTable)(base.Tables["ProutingPart"]));
            if ((this.tableProutingPart != null)) {
                this.tableProutingPart.InitVars();
            }
            this.tableProutingDetail = ((ProutingDetailDataTable)(base.Tables["ProutingDetail"]));
            if ((this.tableProutingDetail != null)) {
                this.tableProutingDetail.InitVars();
            }
            this.tableProutingDRes = ((ProutingDResDataTable)(base.Tables["ProutingDRes"]));
            if ((this.tableProutingDRes != null)) {
                this.tableProutingDRes.InitVars();
            }
            this.tableProutingDInsp = ((ProutingDInspDataTable)(base.Tables["ProutingDInsp"]));
            if ((this.tableProutingDInsp != null)) {
                this.tableProutingDInsp.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the DataSet identity, then builds the tables before the relations. The relation
        /// constructors read the typed column properties of the tables they join, so those tables
        /// must already exist when each relation is made.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName and Namespace give the root element name and XML namespace that
            // WriteXml, WriteXmlSchema and ReadXml use. Changing them changes the XML form that
            // reading code expects.
            this.DataSetName = "PRoutingDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PRoutingDs.xsd";
            // A fixed en-US locale makes string comparison and sorting in Select, filters and
            // sorts behave the same whatever the thread culture is. Tables added to the set take
            // this locale unless they set their own.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // EnforceConstraints checks only the constraints that exist. The relations below add
            // none, so they alone do not reject a child row whose key has no parent.
            this.EnforceConstraints = true;
            // The tables are added in this order, which fixes their index in Tables: Prouting 0,
            // ProutingPart 1, ProutingDetail 2, ProutingDRes 3, ProutingDInsp 4.
            this.tableProuting = new ProutingDataTable();
            base.Tables.Add(this.tableProuting);
            this.tableProutingPart = new ProutingPartDataTable();
            base.Tables.Add(this.tableProutingPart);
            this.tableProutingDetail = new ProutingDetailDataTable();
            base.Tables.Add(this.tableProutingDetail);
            this.tableProutingDRes = new ProutingDResDataTable();
            base.Tables.Add(this.tableProutingDRes);
            this.tableProutingDInsp = new ProutingDInspDataTable();
            base.Tables.Add(this.tableProutingDInsp);
            // Parent is Prouting.PRoutingId and child is ProutingDetail.PRoutingId. The final
            // false means no UniqueConstraint or ForeignKeyConstraint is created, so the relation
            // only serves navigation by name through GetChildRows and GetParentRow, without
            // cascading deletes or key checks. DataRelation throws if the paired columns differ in
            // type.
            this.Relations.Add(new global::System.Data.DataRelation("ProutingProutingDetail", new global::System.Data.DataColumn[] {
                        this.tableProuting.PRoutingIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProutingDetail.PRoutingIdColumn}, false));
            // Same form for ProutingPart: a head row reaches its part rows with
            // GetChildRows("ProutingProutingPart"), and a part row reaches its head with
            // GetParentRow under the same name.
            this.Relations.Add(new global::System.Data.DataRelation("ProutingProutingPart", new global::System.Data.DataColumn[] {
                        this.tableProuting.PRoutingIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProutingPart.PRoutingIdColumn}, false));
            // Joins a detail row to its ProutingDRes rows on PRoutingDId. ProutingDRes.PRoutingDId
            // is int, so ProutingDetail.PRoutingDId has to be int as well for this constructor to
            // succeed.
            this.Relations.Add(new global::System.Data.DataRelation("ProutingDetailProutingDRes", new global::System.Data.DataColumn[] {
                        this.tableProutingDetail.PRoutingDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProutingDRes.PRoutingDIdColumn}, false));
            // The first column array, the parent, comes from ProutingDInsp and the child from
            // ProutingDetail. GetChildRows on a ProutingDInsp row with this name returns the
            // detail rows that hold the same PRoutinginspId, and a detail row finds that row with
            // GetParentRow.
            this.Relations.Add(new global::System.Data.DataRelation("ProutingDetailProutingDInsp", new global::System.Data.DataColumn[] {
                        this.tableProutingDInsp.PRoutinginspIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableProutingDetail.PRoutinginspIdColumn}, false));
        }
        public partial class ProutingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Delegate field behind ProutingRowChanging. The add and remove accessors are marked
            /// Synchronized, so subscribing and unsubscribing lock this table instance and two
            /// threads cannot overwrite each other's combined delegate.
            /// </summary>
            private ProutingRowChangeEventHandler proutingRowChangingHandler;

            /// <summary>
            /// The accessors are written out so they can carry the lock. The += and -= operators
            /// build a new combined delegate, and removing a handler that was never added leaves
            /// the field unchanged.
            /// </summary>
            public event ProutingRowChangeEventHandler ProutingRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.proutingRowChangingHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.proutingRowChangingHandler -= value;
                }
            }

            /// <summary>
            /// Delegate field behind ProutingRowChanged, guarded by the same instance lock in its
            /// add and remove accessors.
            /// </summary>
            private ProutingRowChangeEventHandler proutingRowChangedHandler;

            public event ProutingRowChangeEventHandler ProutingRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.proutingRowChangedHandler += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.proutingRowChangedHandler -= value;
                }
            }

            private ProutingRowChangeEventHandler proutingRowDeletingHandler;

            private ProutingRowChangeEventHandler proutingRowDeletedHandler;
            /// <summary>
            /// Column objects cached per table instance, so the Column properties below return them
            /// without a name lookup. They cover the Prouting columns, including the Define1 to
            /// Define16 set, the Ufts column and the release and close user, date and time columns.
            /// </summary>
            private global::System.Data.DataColumn columnPRoutingId;
            private global::System.Data.DataColumn columnRountingType;
            private global::System.Data.DataColumn columnVersion;
            private global::System.Data.DataColumn columnVersionDesc;
            private global::System.Data.DataColumn columnVersionEffDate;
            private global::System.Data.DataColumn columnVersionEndDate;
            private global::System.Data.DataColumn columnIdentCode;
            private global::System.Data.DataColumn columnIdentDesc;
            private global::System.Data.DataColumn columnCreateDate;
            private global::System.Data.DataColumn columnCreateUser;
            private global::System.Data.DataColumn columnModifyDate;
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
            private global::System.Data.DataColumn columnApplyDId;
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnStatus;
            private global::System.Data.DataColumn columnorgStatus;
            private global::System.Data.DataColumn columnCreateTime;
            private global::System.Data.DataColumn columnModifyTime;
            private global::System.Data.DataColumn columnRelsUser;
            private global::System.Data.DataColumn columnRelsDate;
            private global::System.Data.DataColumn columnRelsTime;
            private global::System.Data.DataColumn columnCloseUser;
            private global::System.Data.DataColumn columnCloseDate;
            private global::System.Data.DataColumn columnCloseTime;

            /// <summary>
            /// Sets TableName to Prouting before InitClass runs. PRoutingDs.InitVars finds this
            /// table by that name after cloning, so renaming it here breaks that lookup.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDataTable() {
                this.TableName = "Prouting";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Parent column of both the ProutingProutingDetail and ProutingProutingPart relations.
            /// PRoutingDs.InitClass reads it through this property when it builds them, so it must
            /// already be set by then.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutingIdColumn {
                get {
                    return this.columnPRoutingId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RountingTypeColumn {
                get {
                    return this.columnRountingType;
                }
            }

            /// <summary>
            /// VersionColumn, VersionDescColumn, IdentCodeColumn and IdentDescColumn belong to the
            /// same cells as the Version, VersionDesc, IdentCode and IdentDesc row properties.
            /// Those properties reach the cells by column name, not through these objects, so
            /// renaming a column breaks them while these accessors keep working.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionDescColumn {
                get {
                    return this.columnVersionDesc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionEffDateColumn {
                get {
                    return this.columnVersionEffDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionEndDateColumn {
                get {
                    return this.columnVersionEndDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdentCodeColumn {
                get {
                    return this.columnIdentCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdentDescColumn {
                get {
                    return this.columnIdentDesc;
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

            /// <summary>
            /// Returns the cached Ufts column object. The ProutingDRes and ProutingDInsp tables
            /// each have their own column of the same name, typed byte[].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            /// <summary>
            /// Define1Column through Define16Column share one shape: each returns its cached field
            /// with no lookup and no null check.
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
            public global::System.Data.DataColumn ApplyDIdColumn {
                get {
                    return this.columnApplyDId;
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

            /// <summary>
            /// StatusColumn and orgStatusColumn are separate columns. Each accessor returns its own
            /// cached field, so code that reads both gets two distinct column objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn orgStatusColumn {
                get {
                    return this.columnorgStatus;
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseUserColumn {
                get {
                    return this.columnCloseUser;
                }
            }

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

            /// <summary>
            /// Count is Rows.Count, so rows in Deleted state are counted too, because they stay in
            /// Rows until AcceptChanges. Browsable(false) keeps it out of property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Position-based access into Rows. An index outside 0 to Count-1 throws
            /// IndexOutOfRangeException, and the cast relies on every row of this table being a
            /// ProutingRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingRow this[int index] {
                get {
                    return ((ProutingRow)(this.Rows[index]));
                }
            }
        }

        public partial class ProutingRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed reference to the owning table, set once when the row is built.
            /// </summary>
            private ProutingDataTable tableProuting;

            /// <summary>
            /// The internal constructor takes a DataRowBuilder, so rows come from the table and not
            /// from new outside the assembly. The base constructor has already set Table, so the
            /// cast yields the owning ProutingDataTable even while the row is detached.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProutingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProuting = ((ProutingDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProutingDResDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Column fields of the ProutingDRes table. InitClass creates them, and InitVars
            /// re-reads them by name after cloning.
            /// </summary>
            private global::System.Data.DataColumn columnBaseQtyD;
            private global::System.Data.DataColumn columnPlanFlag;
            private global::System.Data.DataColumn columnResActivity;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnVTid;
            private global::System.Data.DataColumn columnResQty;
            private global::System.Data.DataColumn columnEffRate;
            private global::System.Data.DataColumn columnFeeType;
            private global::System.Data.DataColumn columnPRoutingResId;
            private global::System.Data.DataColumn columnPRoutingDId;
            private global::System.Data.DataColumn columnResSeq;
            private global::System.Data.DataColumn columnResId;
            private global::System.Data.DataColumn columnBaseType;
            private global::System.Data.DataColumn columnBaseQtyN;

            /// <summary>
            /// Names the table ProutingDRes, the key PRoutingDs.InitVars uses to find it, then
            /// builds the fourteen columns in InitClass inside BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDResDataTable() {
                this.TableName = "ProutingDRes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Each Column property returns the cached field with no lookup. After InitVars, the
            /// field is null for any name that Columns does not contain, because
            /// DataColumnCollection returns null for an unknown name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseQtyDColumn {
                get {
                    return this.columnBaseQtyD;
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
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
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
            public global::System.Data.DataColumn PRoutingResIdColumn {
                get {
                    return this.columnPRoutingResId;
                }
            }

            /// <summary>
            /// Child column of the ProutingDetailProutingDRes relation. Its int type must match
            /// ProutingDetail.PRoutingDId, or the relation constructor throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutingDIdColumn {
                get {
                    return this.columnPRoutingDId;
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
            public global::System.Data.DataColumn BaseQtyNColumn {
                get {
                    return this.columnBaseQtyN;
                }
            }

            /// <summary>
            /// Number of rows in Rows, with Deleted rows included until AcceptChanges; zero for a
            /// newly built table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Throws IndexOutOfRangeException for an index outside 0 to Count-1. The cast holds
            /// because NewRowFromBuilder makes the rows that NewRow returns ProutingDResRow
            /// instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDResRow this[int index] {
                get {
                    return ((ProutingDResRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Rows.Add attaches a detached row made by NewProutingDResRow. It throws if the row
            /// already belongs to this or another table, and any constraints on the table are
            /// checked at this point.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProutingDResRow(ProutingDResRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the cast succeeds. The row is detached,
            /// and every cell holds DBNull.Value because no column here sets a default; fill it,
            /// then pass it to AddProutingDResRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDResRow NewProutingDResRow() {
                return ((ProutingDResRow)(this.NewRow()));
            }

            /// <summary>
            /// Enumerates Rows, so foreach over the table yields each row typed as object, Deleted
            /// rows included; callers cast to ProutingDResRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone makes an empty table through CreateInstance and copies the columns but no
            /// rows. InitVars then re-reads the column fields from the copy's Columns, so the
            /// copy's Column properties refer to its own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProutingDResDataTable cln = ((ProutingDResDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable's Clone and Copy call this to create the new table, so the copy is a
            /// ProutingDResDataTable and the cast in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProutingDResDataTable();
            }

            /// <summary>
            /// Looks up every column by name and stores it. A name that is not present leaves that
            /// field null rather than throwing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnPlanFlag = base.Columns["PlanFlag"];
                this.columnResActivity = base.Columns["ResActivity"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnVTid = base.Columns["VTid"];
                this.columnResQty = base.Columns["ResQty"];
                this.columnEffRate = base.Columns["EffRate"];
                this.columnFeeType = base.Columns["FeeType"];
                this.columnPRoutingResId = base.Columns["PRoutingResId"];
                this.columnPRoutingDId = base.Columns["PRoutingDId"];
                this.columnResSeq = base.Columns["ResSeq"];
                this.columnResId = base.Columns["ResId"];
                this.columnBaseType = base.Columns["BaseType"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
            }

            /// <summary>
            /// Adds fourteen columns, and the order sets their ordinals: BaseQtyD is 0, PlanFlag 1,
            /// ResActivity 2, and so on up to BaseQtyN at 13. None has an expression, and
            /// MappingType.Element writes each one as a child element in XML.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBaseQtyD = new global::System.Data.DataColumn("BaseQtyD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnPlanFlag = new global::System.Data.DataColumn("PlanFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanFlag);
                this.columnResActivity = new global::System.Data.DataColumn("ResActivity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResActivity);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                // The type given here is what the cell accepts. An assigned value is converted to
                // it, so the string "12" stored into VTid becomes the int 12, while "abc" is
                // rejected with an exception.
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnResQty = new global::System.Data.DataColumn("ResQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResQty);
                this.columnEffRate = new global::System.Data.DataColumn("EffRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffRate);
                this.columnFeeType = new global::System.Data.DataColumn("FeeType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeType);
                this.columnPRoutingResId = new global::System.Data.DataColumn("PRoutingResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingResId);
                // PRoutingDId is the child side of the ProutingDetailProutingDRes relation.
                // PRoutingDs.InitClass builds that relation only after this table and column
                // exist.
                this.columnPRoutingDId = new global::System.Data.DataColumn("PRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingDId);
                this.columnResSeq = new global::System.Data.DataColumn("ResSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResSeq);
                this.columnResId = new global::System.Data.DataColumn("ResId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResId);
                this.columnBaseType = new global::System.Data.DataColumn("BaseType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseType);
                this.columnBaseQtyN = new global::System.Data.DataColumn("BaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
            }

            /// <summary>
            /// DataTable.NewRow calls this, so rows made through NewRow are ProutingDResRow
            /// instances. The typed indexer and NewProutingDResRow both cast to that class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProutingDResRow(builder);
            }

            /// <summary>
            /// Reports the row class to DataTable, which uses it when it creates arrays of rows,
            /// such as those returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProutingDResRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ProutingDInspDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Column fields of the ProutingDInsp table. InitClass creates them, and InitVars
            /// re-reads them by name after cloning.
            /// </summary>
            private global::System.Data.DataColumn columnPRoutinginspId;
            private global::System.Data.DataColumn columnQtMethod;
            private global::System.Data.DataColumn columnDtMethod;
            private global::System.Data.DataColumn columnDtRate;
            private global::System.Data.DataColumn columnDtNum;
            private global::System.Data.DataColumn columnDtStyle;
            private global::System.Data.DataColumn columnDtUnit;
            private global::System.Data.DataColumn columnQtLevel;
            private global::System.Data.DataColumn columnQcProjectId;
            private global::System.Data.DataColumn columnAqlVal;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnVTid;
            private global::System.Data.DataColumn columnOpTransType;
            private global::System.Data.DataColumn columnCruleCode;
            private global::System.Data.DataColumn columnItestRule;

            /// <summary>
            /// Names the table ProutingDInsp, the key PRoutingDs.InitVars uses to find it, then
            /// builds the fifteen columns in InitClass inside BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDInspDataTable() {
                this.TableName = "ProutingDInsp";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Parent column of the ProutingDetailProutingDInsp relation. PRoutingDs.InitClass
            /// reads it through this property, and it is int, so ProutingDetail.PRoutinginspId must
            /// be int as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutinginspIdColumn {
                get {
                    return this.columnPRoutinginspId;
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
            public global::System.Data.DataColumn QtLevelColumn {
                get {
                    return this.columnQtLevel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcProjectIdColumn {
                get {
                    return this.columnQcProjectId;
                }
            }

            /// <summary>
            /// AqlVal is typed string, so sorting or comparing it in Select or a sort expression
            /// orders values as text: "10" comes before "9".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AqlValColumn {
                get {
                    return this.columnAqlVal;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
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
            /// Number of rows in Rows, with Deleted rows included until AcceptChanges; zero for a
            /// newly built table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Throws IndexOutOfRangeException for an index outside 0 to Count-1. The cast holds
            /// because NewRowFromBuilder makes the rows that NewRow returns ProutingDInspRow
            /// instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDInspRow this[int index] {
                get {
                    return ((ProutingDInspRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Attaches a row made by NewProutingDInspRow. Adding a row that already belongs to
            /// this or another table throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProutingDInspRow(ProutingDInspRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns a detached row whose cells all hold DBNull.Value until they are set. The
            /// cast succeeds because NewRow goes through NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDInspRow NewProutingDInspRow() {
                return ((ProutingDInspRow)(this.NewRow()));
            }

            /// <summary>
            /// Yields each row in Rows as object, Deleted rows included, so foreach callers cast to
            /// ProutingDInspRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone builds an empty ProutingDInspDataTable through CreateInstance with the
            /// same columns and no rows. InitVars then points the column fields at the copy's
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProutingDInspDataTable cln = ((ProutingDInspDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Clone and Copy rely on this to produce a table of this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProutingDInspDataTable();
            }

            /// <summary>
            /// Re-reads every column field by name. A name missing from Columns leaves that field
            /// null, and its Column property then returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPRoutinginspId = base.Columns["PRoutinginspId"];
                this.columnQtMethod = base.Columns["QtMethod"];
                this.columnDtMethod = base.Columns["DtMethod"];
                this.columnDtRate = base.Columns["DtRate"];
                this.columnDtNum = base.Columns["DtNum"];
                this.columnDtStyle = base.Columns["DtStyle"];
                this.columnDtUnit = base.Columns["DtUnit"];
                this.columnQtLevel = base.Columns["QtLevel"];
                this.columnQcProjectId = base.Columns["QcProjectId"];
                this.columnAqlVal = base.Columns["AqlVal"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnVTid = base.Columns["VTid"];
                this.columnOpTransType = base.Columns["OpTransType"];
                this.columnCruleCode = base.Columns["CruleCode"];
                this.columnItestRule = base.Columns["ItestRule"];
            }

            /// <summary>
            /// Adds fifteen columns, PRoutinginspId at ordinal 0 through ItestRule at 14. DtMethod,
            /// DtStyle and QtLevel are short, while OpTransType and ItestRule are byte, so a value
            /// of 300 stored into a byte column is rejected, since byte holds 0 to 255.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPRoutinginspId = new global::System.Data.DataColumn("PRoutinginspId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutinginspId);
                this.columnQtMethod = new global::System.Data.DataColumn("QtMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtMethod);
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
                this.columnQtLevel = new global::System.Data.DataColumn("QtLevel", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtLevel);
                this.columnQcProjectId = new global::System.Data.DataColumn("QcProjectId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcProjectId);
                this.columnAqlVal = new global::System.Data.DataColumn("AqlVal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAqlVal);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnOpTransType = new global::System.Data.DataColumn("OpTransType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpTransType);
                this.columnCruleCode = new global::System.Data.DataColumn("CruleCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCruleCode);
                this.columnItestRule = new global::System.Data.DataColumn("ItestRule", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItestRule);
            }

            /// <summary>
            /// DataTable.NewRow calls this, so rows made through NewRow are ProutingDInspRow
            /// instances, which the typed indexer and NewProutingDInspRow cast to.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProutingDInspRow(builder);
            }

            /// <summary>
            /// Reports the row class to DataTable, which uses it when it creates arrays of rows,
            /// such as those returned by Select.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProutingDInspRow);
            }
        }
    }
}
