// The parts of the typed DataSet StandardBomDs that its shipped pieces lack (the DataSet body, the missing
// tables and row constructors), written in the plain form of the generated code from the columns and
// relations its rows use.
namespace SelsaRo.U8.WELNOREN.DOSchema.BO {
    
    
    public partial class StandardBomDs : global::System.Data.DataSet {
        
        /// <summary>
        /// One field per typed table. InitClass sets them when it creates the tables, and InitVars
        /// rebinds them by name from Tables, so each property returns the table the set holds after
        /// construction or Clone.
        /// </summary>
        private StandardBomDataTable tableStandardBom;
        
        /// <summary>
        /// BomParent is a child of StandardBom through the StandardBomBomParent relation on BomId.
        /// </summary>
        private BomParentDataTable tableBomParent;
        
        /// <summary>
        /// BomComponents sits in the middle of the relations. It is a child of StandardBom by BomId
        /// and of ComponentOption by OptionsId, and the parent of ComponentSubstitutes and
        /// ComponentLocs by OpComponentId.
        /// </summary>
        private BomComponentsDataTable tableBomComponents;
        
        /// <summary>
        /// ComponentOption is the parent side of RComponentOption; one OptionsId value can match
        /// many component rows.
        /// </summary>
        private ComponentOptionDataTable tableComponentOption;
        
        /// <summary>
        /// ComponentSubstitutes is a child of BomComponents through RComponentSubtitutes, joined on
        /// OpComponentId.
        /// </summary>
        private ComponentSubstitutesDataTable tableComponentSubstitutes;
        
        /// <summary>
        /// ComponentLocs is a child of BomComponents through RComponentLocs, also joined on
        /// OpComponentId.
        /// </summary>
        private ComponentLocsDataTable tableComponentLocs;
        
        /// <summary>
        /// BeginInit and EndInit bracket InitClass so the tables and relations are set up as one
        /// initialisation of the set. Once the constructor returns, the set holds six empty tables
        /// and five relations.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StandardBomDs() {
            this.BeginInit();
            // The table fields are null until InitClass sets them, so no property gives a table
            // before this call.
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) keeps the table properties out of designer property grids, and
        /// DebuggerNonUserCode lets the debugger step over these generated members.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public StandardBomDataTable StandardBom {
            get {
                // Returns the field, not a lookup in Tables. The two agree after construction,
                // Clone and any InitVars call.
                return this.tableStandardBom;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public BomParentDataTable BomParent {
            get {
                // The BomParent rows for a header are reached from a StandardBom row through the
                // StandardBomBomParent relation rather than from this property alone.
                return this.tableBomParent;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public BomComponentsDataTable BomComponents {
            get {
                // The table most callers walk: component rows hang under a header by BomId and
                // carry the OpComponentId that substitutes and locations point back to.
                return this.tableBomComponents;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ComponentOptionDataTable ComponentOption {
            get {
                // Parent table of RComponentOption; its rows are reached from a component row
                // through GetParentRow with that relation.
                return this.tableComponentOption;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ComponentSubstitutesDataTable ComponentSubstitutes {
            get {
                return this.tableComponentSubstitutes;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ComponentLocsDataTable ComponentLocs {
            get {
                return this.tableComponentLocs;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // base.Clone builds the copy with the parameterless constructor, clears the tables
            // that constructor made and adds schema-only clones of this set's tables and
            // relations. The copy's fields still point at the cleared tables, so InitVars rebinds
            // them. No rows are copied.
            StandardBomDs cln = ((StandardBomDs)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            // Tables[name] gives null when no table has that name. The null test then skips the
            // table's own InitVars and the property returns null. A table of that name but of
            // another type makes the cast throw InvalidCastException.
            this.tableStandardBom = ((StandardBomDataTable)(base.Tables["StandardBom"]));
            if ((this.tableStandardBom != null)) {
                // Each typed table's InitVars rebinds its column fields, so the Column properties
                // used by the relations and by callers refer to that table's own columns.
                this.tableStandardBom.InitVars();
            }
            this.tableBomParent = ((BomParentDataTable)(base.Tables["BomParent"]));
            if ((this.tableBomParent != null)) {
                this.tableBomParent.InitVars();
            }
            // BomComponents is rebound like the others; after Clone its OpComponentIdColumn,
            // BomIdColumn and OptionsIdColumn must be the clone's columns for the cloned relations
            // to line up with them.
            this.tableBomComponents = ((BomComponentsDataTable)(base.Tables["BomComponents"]));
            if ((this.tableBomComponents != null)) {
                this.tableBomComponents.InitVars();
            }
            this.tableComponentOption = ((ComponentOptionDataTable)(base.Tables["ComponentOption"]));
            if ((this.tableComponentOption != null)) {
                this.tableComponentOption.InitVars();
            }
            this.tableComponentSubstitutes = ((ComponentSubstitutesDataTable)(base.Tables["ComponentSubstitutes"]));
            if ((this.tableComponentSubstitutes != null)) {
                this.tableComponentSubstitutes.InitVars();
            }
            this.tableComponentLocs = ((ComponentLocsDataTable)(base.Tables["ComponentLocs"]));
            if ((this.tableComponentLocs != null)) {
                this.tableComponentLocs.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written with WriteXml.
            this.DataSetName = "StandardBomDs";
            // An empty Prefix writes elements with no namespace prefix.
            this.Prefix = "";
            // The XML namespace written with the data and schema. XML read back into this set has
            // to use the same namespace for its elements to map to these tables.
            this.Namespace = "http://tempuri.org/StandardBomDs.xsd";
            // A fixed en-US locale governs string comparison and sorting in Select, DataView and
            // unique checks, whatever the culture of the machine. Tables that do not set their own
            // locale take this one.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // Constraints on the tables are checked as rows change. The five relations below
            // create none, so turning this off or on does not affect them.
            this.EnforceConstraints = true;
            // All six tables are added before any relation, because a DataRelation can only be
            // added to the set once the tables of its columns belong to it.
            this.tableStandardBom = new StandardBomDataTable();
            base.Tables.Add(this.tableStandardBom);
            this.tableBomParent = new BomParentDataTable();
            base.Tables.Add(this.tableBomParent);
            this.tableBomComponents = new BomComponentsDataTable();
            base.Tables.Add(this.tableBomComponents);
            this.tableComponentOption = new ComponentOptionDataTable();
            base.Tables.Add(this.tableComponentOption);
            this.tableComponentSubstitutes = new ComponentSubstitutesDataTable();
            base.Tables.Add(this.tableComponentSubstitutes);
            this.tableComponentLocs = new ComponentLocsDataTable();
            base.Tables.Add(this.tableComponentLocs);
            // The last argument, false, means no UniqueConstraint on StandardBom.BomId and no
            // ForeignKeyConstraint on BomComponents.BomId. A component may name a BomId that has
            // no header row, and deleting a header does not cascade. The relation still serves
            // navigation: GetChildRows on a header with BomId 12 returns the BomComponents rows
            // whose BomId is 12.
            this.Relations.Add(new global::System.Data.DataRelation("StandardBomBomComponents", new global::System.Data.DataColumn[] {
                        this.tableStandardBom.BomIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBomComponents.BomIdColumn}, false));
            // BomParent hangs off the same StandardBom.BomId. One header row thus reaches both its
            // BomParent rows and its component rows by the one key, under two relation names.
            this.Relations.Add(new global::System.Data.DataRelation("StandardBomBomParent", new global::System.Data.DataColumn[] {
                        this.tableStandardBom.BomIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBomParent.BomIdColumn}, false));
            // Here BomComponents is the child. A ComponentOption row with OptionsId 4 has as
            // children every component whose OptionsId is 4; a component whose OptionsId is DBNull
            // has no parent row through this relation.
            this.Relations.Add(new global::System.Data.DataRelation("RComponentOption", new global::System.Data.DataColumn[] {
                        this.tableComponentOption.OptionsIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableBomComponents.OptionsIdColumn}, false));
            // Substitutes hang off a component by OpComponentId. Navigating by name needs the
            // relation name exactly as spelled here; the parent and child columns must share a
            // data type, or the DataRelation constructor throws.
            this.Relations.Add(new global::System.Data.DataRelation("RComponentSubtitutes", new global::System.Data.DataColumn[] {
                        this.tableBomComponents.OpComponentIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableComponentSubstitutes.OpComponentIdColumn}, false));
            // A component with OpComponentId 7 lists, through this relation, the ComponentLocs
            // rows whose OpComponentId is 7, alongside its substitutes from RComponentSubtitutes.
            // Both columns are int.
            this.Relations.Add(new global::System.Data.DataRelation("RComponentLocs", new global::System.Data.DataColumn[] {
                        this.tableBomComponents.OpComponentIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableComponentLocs.OpComponentIdColumn}, false));
        }

        /// <summary>
        /// Handler shape for StandardBom row events: the sender plus an argument that carries the
        /// row and what happened to it.
        /// </summary>
        public delegate void StandardBomRowChangeEventHandler(object sender, StandardBomRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class StandardBomRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Both fields are set once in the constructor and exposed read-only, so handlers
            /// cannot swap the row or action they were given.
            /// </summary>
            private StandardBomRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomRowChangeEvent(StandardBomRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                // DataRowAction names what happened to the row, for example Add, Change, Delete or
                // Commit.
                get {
                    return this.eventAction;
                }
            }
        }
        public partial class StandardBomDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// One field per StandardBom column. The fields are bound by the table's InitVars and
            /// read back through the Column properties below.
            /// </summary>
            private global::System.Data.DataColumn columnBomId;
            private global::System.Data.DataColumn columnBomType;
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
            private global::System.Data.DataColumn columnStatus;
            private global::System.Data.DataColumn columnOrgStatus;
            private global::System.Data.DataColumn columnCreateTime;
            private global::System.Data.DataColumn columnModifyTime;
            private global::System.Data.DataColumn columnCloseUser;
            private global::System.Data.DataColumn columnCloseDate;
            private global::System.Data.DataColumn columnCloseTime;
            private global::System.Data.DataColumn columnRelsUser;
            private global::System.Data.DataColumn columnRelsDate;
            private global::System.Data.DataColumn columnRelsTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomDataTable() {
                this.TableName = "StandardBom";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomIdColumn {
                get {
                    return this.columnBomId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomTypeColumn {
                get {
                    return this.columnBomType;
                }
            }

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
            public global::System.Data.DataColumn ApplyDIdColumn {
                get {
                    return this.columnApplyDId;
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
            public global::System.Data.DataColumn CloseUserColumn {
                get {
                    return this.columnCloseUser;
                }
            }
        }

        /// <summary>
        /// Handler shape for BomParent row events, taking the argument class below.
        /// </summary>
        public delegate void BomParentRowChangeEventHandler(object sender, BomParentRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class BomParentRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Row and action are fixed at construction; the class only reads them back.
            /// </summary>
            private BomParentRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomParentRowChangeEvent(BomParentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomParentRow Row {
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

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class BomComponentsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Thirty-six column fields, in the order InitClass creates the columns and InitVars
            /// rebinds them.
            /// </summary>
            private global::System.Data.DataColumn columnOpComponentId;
            private global::System.Data.DataColumn columnBomId;
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnOpSeq;
            private global::System.Data.DataColumn columnComponentId;
            private global::System.Data.DataColumn columnEffBegDate;
            private global::System.Data.DataColumn columnEffEndDate;
            private global::System.Data.DataColumn columnFVFlag;
            private global::System.Data.DataColumn columnBaseQtyN;
            private global::System.Data.DataColumn columnBaseQtyD;
            private global::System.Data.DataColumn columnCompScrap;
            private global::System.Data.DataColumn columnByproductFlag;
            private global::System.Data.DataColumn columnOptionsId;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnAuxBaseQtyN;
            private global::System.Data.DataColumn columnProductType;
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
            private global::System.Data.DataColumn columnRemark;
            private global::System.Data.DataColumn columnSubFlag;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomComponentsDataTable() {
                this.TableName = "BomComponents";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpComponentIdColumn {
                get {
                    return this.columnOpComponentId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomIdColumn {
                get {
                    return this.columnBomId;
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
            public global::System.Data.DataColumn CompScrapColumn {
                get {
                    return this.columnCompScrap;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByproductFlagColumn {
                get {
                    return this.columnByproductFlag;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OptionsIdColumn {
                get {
                    return this.columnOptionsId;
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
            public global::System.Data.DataColumn AuxBaseQtyNColumn {
                get {
                    return this.columnAuxBaseQtyN;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductTypeColumn {
                get {
                    return this.columnProductType;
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
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubFlagColumn {
                get {
                    return this.columnSubFlag;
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
            public BomComponentsRow this[int index] {
                get {
                    return ((BomComponentsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddBomComponentsRow(BomComponentsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BomComponentsRow NewBomComponentsRow() {
                return ((BomComponentsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // base.Clone takes a fresh table from CreateInstance, clears the columns its
                // constructor made and copies this table's columns in. The copy's column fields
                // would still point at the cleared ones, so InitVars rebinds them. No rows are
                // copied.
                BomComponentsDataTable cln = ((BomComponentsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // Gives DataTable's Clone and Copy an instance of this typed class to fill, so the
                // cast in Clone holds.
                return new BomComponentsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Columns[name] gives null for a name the table lacks, which leaves that field and
                // its Column property null. The names here match those InitClass uses.
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnBomId = base.Columns["BomId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnComponentId = base.Columns["ComponentId"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnFVFlag = base.Columns["FVFlag"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnCompScrap = base.Columns["CompScrap"];
                this.columnByproductFlag = base.Columns["ByproductFlag"];
                this.columnOptionsId = base.Columns["OptionsId"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnAuxBaseQtyN = base.Columns["AuxBaseQtyN"];
                this.columnProductType = base.Columns["ProductType"];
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
                this.columnRemark = base.Columns["Remark"];
                this.columnSubFlag = base.Columns["SubFlag"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is created with no expression, so it stores values rather than
                // computing them. MappingType.Element writes it as a child element in XML. No
                // column gets AllowDBNull false or a default, so every column accepts DBNull.
                this.columnOpComponentId = new global::System.Data.DataColumn("OpComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                // BomId and OpComponentId are int, matching the int columns they are joined to on
                // StandardBom and ComponentLocs.
                this.columnBomId = new global::System.Data.DataColumn("BomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                // OpSeq is a string, unlike SortSeq, which is int. Sorting on OpSeq compares text,
                // so "10" comes before "9", while SortSeq 9 comes before 10.
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnComponentId = new global::System.Data.DataColumn("ComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentId);
                // EffBegDate and EffEndDate are DateTime columns; nothing in the table checks that
                // one precedes the other.
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                this.columnFVFlag = new global::System.Data.DataColumn("FVFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFVFlag);
                // BaseQtyN, BaseQtyD and CompScrap are decimal, as are ChangeRate and AuxBaseQtyN
                // further on.
                this.columnBaseQtyN = new global::System.Data.DataColumn("BaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
                this.columnBaseQtyD = new global::System.Data.DataColumn("BaseQtyD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnCompScrap = new global::System.Data.DataColumn("CompScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompScrap);
                // ByproductFlag is bool but may hold DBNull, so a reader has to treat DBNull as a
                // third state apart from true and false.
                this.columnByproductFlag = new global::System.Data.DataColumn("ByproductFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByproductFlag);
                this.columnOptionsId = new global::System.Data.DataColumn("OptionsId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionsId);
                // Ufts holds a byte array.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnAuxBaseQtyN = new global::System.Data.DataColumn("AuxBaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxBaseQtyN);
                // ProductType is a byte column, so only 0 to 255 fit.
                this.columnProductType = new global::System.Data.DataColumn("ProductType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductType);
                // Define22 to Define25 are strings, Define26 and 27 double, Define28 to Define33
                // strings, Define34 and 35 int, and Define36 and 37 DateTime. ComponentSubstitutes
                // has its own columns of these names.
                this.columnDefine22 = new global::System.Data.DataColumn("Define22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new global::System.Data.DataColumn("Define23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new global::System.Data.DataColumn("Define24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new global::System.Data.DataColumn("Define25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                // Define26 and Define27 are double, not decimal, so a value such as 0.1 is held as
                // a binary fraction and may compare unequal after arithmetic.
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
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                // SubFlag is the last column; like ByproductFlag it is bool and may hold DBNull.
                this.columnSubFlag = new global::System.Data.DataColumn("SubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubFlag);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // DataTable calls this for every row it creates, through NewRow or while loading,
                // which is what makes the indexer's cast hold.
                return new BomComponentsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Tells DataTable which row type to use when it builds arrays of rows for this
                // table.
                return typeof(BomComponentsRow);
            }
        }

        /// <summary>
        /// Handler shape for ComponentOption row events.
        /// </summary>
        public delegate void ComponentOptionRowChangeEventHandler(object sender, ComponentOptionRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ComponentOptionRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row and action are fixed when the argument is built.
            /// </summary>
            private ComponentOptionRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptionRowChangeEvent(ComponentOptionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptionRow Row {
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

        /// <summary>
        /// Handler shape for the four ComponentSubstitutes row events declared on the table below.
        /// </summary>
        public delegate void ComponentSubstitutesRowChangeEventHandler(object sender, ComponentSubstitutesRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ComponentSubstitutesRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Read-only once the constructor has set them.
            /// </summary>
            private ComponentSubstitutesRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubstitutesRowChangeEvent(ComponentSubstitutesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubstitutesRow Row {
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
        public partial class ComponentSubstitutesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Backing delegate for ComponentSubstitutesRowChanging; handlers added through the
            /// event are combined into it.
            /// </summary>
            private ComponentSubstitutesRowChangeEventHandler componentSubstitutesRowChanging;

            public event ComponentSubstitutesRowChangeEventHandler ComponentSubstitutesRowChanging {
                // Synchronized locks the table instance while a handler is added or removed, so
                // two threads subscribing at once do not lose one of the handlers.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.componentSubstitutesRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.componentSubstitutesRowChanging -= value;
                }
            }

            /// <summary>
            /// The Changed handlers are kept apart from the Changing ones, so a handler subscribes
            /// to each separately.
            /// </summary>
            private ComponentSubstitutesRowChangeEventHandler componentSubstitutesRowChanged;

            public event ComponentSubstitutesRowChangeEventHandler ComponentSubstitutesRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.componentSubstitutesRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.componentSubstitutesRowChanged -= value;
                }
            }

            /// <summary>
            /// Backing delegate for ComponentSubstitutesRowDeleting, with the same locking on add
            /// and remove.
            /// </summary>
            private ComponentSubstitutesRowChangeEventHandler componentSubstitutesRowDeleting;

            public event ComponentSubstitutesRowChangeEventHandler ComponentSubstitutesRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.componentSubstitutesRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.componentSubstitutesRowDeleting -= value;
                }
            }

            /// <summary>
            /// Backing delegate for ComponentSubstitutesRowDeleted, kept apart from the Deleting
            /// list.
            /// </summary>
            private ComponentSubstitutesRowChangeEventHandler componentSubstitutesRowDeleted;

            public event ComponentSubstitutesRowChangeEventHandler ComponentSubstitutesRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.componentSubstitutesRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.componentSubstitutesRowDeleted -= value;
                }
            }
            /// <summary>
            /// Twenty-five column fields, rebound by InitVars in this order.
            /// </summary>
            private global::System.Data.DataColumn columnComponentSubId;
            private global::System.Data.DataColumn columnOpComponentId;
            private global::System.Data.DataColumn columnSequence;
            private global::System.Data.DataColumn columnPartId;
            private global::System.Data.DataColumn columnFactor;
            private global::System.Data.DataColumn columnEffBegDate;
            private global::System.Data.DataColumn columnEffEndDate;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnReplaceFlag;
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubstitutesDataTable() {
                this.TableName = "ComponentSubstitutes";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComponentSubIdColumn {
                get {
                    return this.columnComponentSubId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpComponentIdColumn {
                get {
                    return this.columnOpComponentId;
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
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplaceFlagColumn {
                get {
                    return this.columnReplaceFlag;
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
            public ComponentSubstitutesRow this[int index] {
                get {
                    return ((ComponentSubstitutesRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComponentSubstitutesRow(ComponentSubstitutesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // base.Clone fills a fresh instance from CreateInstance with this table's columns,
                // so InitVars rebinds the copy's column fields to them. No rows are copied.
                ComponentSubstitutesDataTable cln = ((ComponentSubstitutesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComponentSubstitutesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // Each field is looked up by name; a name the table lacks leaves that field null.
                this.columnComponentSubId = base.Columns["ComponentSubId"];
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnPartId = base.Columns["PartId"];
                this.columnFactor = base.Columns["Factor"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnReplaceFlag = base.Columns["ReplaceFlag"];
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
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ComponentLocsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Five column fields, matching the five columns InitClass creates.
            /// </summary>
            private global::System.Data.DataColumn columnLocationId;
            private global::System.Data.DataColumn columnOpComponentId;
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnLoc;
            private global::System.Data.DataColumn columnUfts;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocsDataTable() {
                this.TableName = "ComponentLocs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocationIdColumn {
                get {
                    return this.columnLocationId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpComponentIdColumn {
                get {
                    return this.columnOpComponentId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LocColumn {
                get {
                    return this.columnLoc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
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
            public ComponentLocsRow this[int index] {
                get {
                    return ((ComponentLocsRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComponentLocsRow(ComponentLocsRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocsRow NewComponentLocsRow() {
                return ((ComponentLocsRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // base.Clone fills a fresh instance from CreateInstance with this table's columns;
                // InitVars then rebinds the five column fields to the copy's columns.
                ComponentLocsDataTable cln = ((ComponentLocsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // Gives DataTable's Clone and Copy an instance of this typed class to fill.
                return new ComponentLocsDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // A name the table lacks leaves that field null; the names match those used in
                // InitClass below.
                this.columnLocationId = base.Columns["LocationId"];
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnLoc = base.Columns["Loc"];
                this.columnUfts = base.Columns["Ufts"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // LocationId is int but is not set as a key, so two rows with the same LocationId
                // are both kept.
                this.columnLocationId = new global::System.Data.DataColumn("LocationId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationId);
                this.columnOpComponentId = new global::System.Data.DataColumn("OpComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                // SortSeq is int, so locations of one component sort numerically: 9 before 10.
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                // Loc is a string column with no length limit set here.
                this.columnLoc = new global::System.Data.DataColumn("Loc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoc);
                // Ufts holds a byte array, as on the other tables.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // DataTable calls this for every row it creates, which makes every row a
                // ComponentLocsRow.
                return new ComponentLocsRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Tells DataTable the row type for arrays of rows from this table.
                return typeof(ComponentLocsRow);
            }
        }
    }
}
