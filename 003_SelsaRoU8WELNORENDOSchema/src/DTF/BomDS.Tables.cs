// The parts of the typed DataSet BomDS that its shipped pieces lack (the DataSet body, the missing
// tables and row constructors), written in the plain form of the generated code from the columns and
// relations its rows use.
namespace SelsaRo.U8.WELNOREN.DOSchema.DTF {
    
    
    public partial class BomDS : global::System.Data.DataSet {
        
        /// <summary>
        /// Holds the Version table. InitClass in the constructor creates it and adds it to Tables.
        /// InitVars reads it back by name after Clone, so the typed Version property and the
        /// matching Tables entry are the same object.
        /// </summary>
        private VersionDataTable tableVersion;
        
        /// <summary>
        /// Holds the Parent table, which is bound the same way as Version. It is the child side of
        /// the RParent relation on BomId.
        /// </summary>
        private ParentDataTable tableParent;
        
        /// <summary>
        /// Holds the Component table, the centre of the relation graph. It is a child of Version
        /// and of ComponentOpt, and it is the parent of ComponentSub and ComponentLoc through
        /// OpComponentId.
        /// </summary>
        private ComponentDataTable tableComponent;
        
        /// <summary>
        /// Holds the ComponentOpt table. Its OptionsId column is the parent key of the
        /// RComponentOpt relation into Component.
        /// </summary>
        private ComponentOptDataTable tableComponentOpt;
        
        /// <summary>
        /// Holds the ComponentSub table, a child of Component through the RComponentSubtitutes
        /// relation on OpComponentId.
        /// </summary>
        private ComponentSubDataTable tableComponentSub;
        
        /// <summary>
        /// Holds the ComponentLoc table, a child of Component through the RComponentLoc relation on
        /// OpComponentId.
        /// </summary>
        private ComponentLocDataTable tableComponentLoc;
        
        /// <summary>
        /// Builds the whole schema at construction. InitClass runs between BeginInit and EndInit,
        /// so a new BomDS already holds six empty tables and five relations before any caller can
        /// reach it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BomDS() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached Version field rather than looking the table up in Tables. It is null
        /// only if InitVars ran on a dataset with no table named Version. Browsable(false) keeps
        /// the property out of designer property grids.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public VersionDataTable Version {
            get {
                return this.tableVersion;
            }
        }
        
        /// <summary>
        /// Returns the cached Parent table, with the same binding and null rule as Version.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ParentDataTable Parent {
            get {
                return this.tableParent;
            }
        }
        
        /// <summary>
        /// Returns the cached Component table, which offers the typed row factory NewComponentRow
        /// and carries the OpComponentId primary key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ComponentDataTable Component {
            get {
                return this.tableComponent;
            }
        }
        
        /// <summary>
        /// Returns the cached ComponentOpt table, the parent side of RComponentOpt.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ComponentOptDataTable ComponentOpt {
            get {
                return this.tableComponentOpt;
            }
        }
        
        /// <summary>
        /// Returns the cached ComponentSub table, which a Component row reaches through the
        /// RComponentSubtitutes relation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ComponentSubDataTable ComponentSub {
            get {
                return this.tableComponentSub;
            }
        }
        
        /// <summary>
        /// Returns the cached ComponentLoc table, which a Component row reaches through the
        /// RComponentLoc relation.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public ComponentLocDataTable ComponentLoc {
            get {
                return this.tableComponentLoc;
            }
        }
        
        /// <summary>
        /// Copies the schema, without the rows, and returns it as a BomDS. base.Clone builds the
        /// copy's tables and relations itself, so the new object's typed fields must be pointed at
        /// those tables before anyone uses it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            BomDS cln = ((BomDS)(base.Clone()));
            // Without this step the clone's typed properties could refer to table objects other
            // than those in its own Tables collection. InitVars rebinds each field by table name.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Rebinds every typed table field to the Tables entry of the same name, then lets each
        /// table it finds rebind its own column fields. A missing name returns null from the Tables
        /// indexer, which leaves that field null and skips its InitVars. A table with the right
        /// name but of another class makes the cast throw InvalidCastException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            // The lookup name must match the TableName that each typed table sets in its own
            // constructor, here Version.
            this.tableVersion = ((VersionDataTable)(base.Tables["Version"]));
            if ((this.tableVersion != null)) {
                // The table rebinds its own column fields, so BomIdColumn and the other getters
                // refer to the columns this table now holds.
                this.tableVersion.InitVars();
            }
            // Parent is looked up under the name Parent. If that entry is absent, the Parent
            // property returns null afterwards.
            this.tableParent = ((ParentDataTable)(base.Tables["Parent"]));
            if ((this.tableParent != null)) {
                this.tableParent.InitVars();
            }
            // Component is looked up under its own name. Its column fields, including
            // OpComponentId, which two relations use, are rebound by its own InitVars.
            this.tableComponent = ((ComponentDataTable)(base.Tables["Component"]));
            if ((this.tableComponent != null)) {
                this.tableComponent.InitVars();
            }
            // ComponentOpt is bound here; RComponentOpt uses its OptionsId column as the parent
            // key.
            this.tableComponentOpt = ((ComponentOptDataTable)(base.Tables["ComponentOpt"]));
            if ((this.tableComponentOpt != null)) {
                this.tableComponentOpt.InitVars();
            }
            // ComponentSub is bound here, the child table of RComponentSubtitutes.
            this.tableComponentSub = ((ComponentSubDataTable)(base.Tables["ComponentSub"]));
            if ((this.tableComponentSub != null)) {
                this.tableComponentSub.InitVars();
            }
            // ComponentLoc rebinds its five column fields by name in
            // ComponentLocDataTable.InitVars below.
            this.tableComponentLoc = ((ComponentLocDataTable)(base.Tables["ComponentLoc"]));
            if ((this.tableComponentLoc != null)) {
                this.tableComponentLoc.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the dataset's name and settings, creates the six typed tables and adds them to
        /// Tables, and only then adds the five relations. The relations come last because a
        /// DataRelation can be added only when the tables of both its columns already belong to
        /// this dataset; adding one earlier would throw.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // The DataSetName becomes the root element name when the dataset is written as XML.
            this.DataSetName = "BomDS";
            this.Prefix = "";
            // The XML namespace written, and expected, when the dataset is serialized as XML.
            this.Namespace = "http://tempuri.org/BomDS.xsd";
            // A fixed culture makes string comparisons, sorting and filter expressions in these
            // tables behave the same whatever the current thread culture is. Tables added after
            // this line take the dataset's locale unless they set their own.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // With constraints enforced, the unique primary key on Component.OpComponentId is
            // checked on every add or change. If a caller turns this off for a bulk load, setting
            // it back to true checks all rows at once and throws ConstraintException on any
            // violation.
            this.EnforceConstraints = true;
            // Each table is created and then added, and the order of the adds sets the order of
            // Tables, so Tables[0] is Version and Tables[5] is ComponentLoc.
            this.tableVersion = new VersionDataTable();
            base.Tables.Add(this.tableVersion);
            this.tableParent = new ParentDataTable();
            base.Tables.Add(this.tableParent);
            this.tableComponent = new ComponentDataTable();
            base.Tables.Add(this.tableComponent);
            this.tableComponentOpt = new ComponentOptDataTable();
            base.Tables.Add(this.tableComponentOpt);
            this.tableComponentSub = new ComponentSubDataTable();
            base.Tables.Add(this.tableComponentSub);
            this.tableComponentLoc = new ComponentLocDataTable();
            base.Tables.Add(this.tableComponentLoc);
            // PKComponent links Version.BomId to Component.BomId. The final false means no foreign
            // key constraint is created, so a Component row whose BomId matches no Version row is
            // accepted, and deleting a Version row leaves its Component rows in place. For
            // example, for a Version row with BomId 12, GetChildRows("PKComponent") returns the
            // Component rows whose BomId is 12.
            this.Relations.Add(new global::System.Data.DataRelation("PKComponent", new global::System.Data.DataColumn[] {
                        this.tableVersion.BomIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableComponent.BomIdColumn}, false));
            // RParent links Version.BomId to Parent.BomId, also without constraints. A Version row
            // and the Parent rows that share its BomId can be reached from each other through this
            // relation in either direction.
            this.Relations.Add(new global::System.Data.DataRelation("RParent", new global::System.Data.DataColumn[] {
                        this.tableVersion.BomIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableParent.BomIdColumn}, false));
            // RComponentOpt makes ComponentOpt the parent: a Component row finds its ComponentOpt
            // row by matching OptionsId. A Component row whose OptionsId is null has no parent
            // row, and no constraint requires the parent OptionsId values to be unique.
            this.Relations.Add(new global::System.Data.DataRelation("RComponentOpt", new global::System.Data.DataColumn[] {
                        this.tableComponentOpt.OptionsIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableComponent.OptionsIdColumn}, false));
            // RComponentSubtitutes, under that exact name, links Component.OpComponentId to
            // ComponentSub.OpComponentId. For example, for a Component row with OpComponentId 7,
            // GetChildRows("RComponentSubtitutes") yields the ComponentSub rows whose
            // OpComponentId is 7.
            this.Relations.Add(new global::System.Data.DataRelation("RComponentSubtitutes", new global::System.Data.DataColumn[] {
                        this.tableComponent.OpComponentIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableComponentSub.OpComponentIdColumn}, false));
            // RComponentLoc links Component.OpComponentId to ComponentLoc.OpComponentId in the
            // same way. With no constraint, ComponentLoc rows whose OpComponentId matches no
            // Component row are still accepted.
            this.Relations.Add(new global::System.Data.DataRelation("RComponentLoc", new global::System.Data.DataColumn[] {
                        this.tableComponent.OpComponentIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableComponentLoc.OpComponentIdColumn}, false));
        }

        /// <summary>
        /// Handler shape for Version row notifications; the argument carries the typed row and the
        /// DataRowAction.
        /// </summary>
        public delegate void VersionRowChangeEventHandler(object sender, VersionRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class VersionRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row the notification concerns, stored as given, so it may be null.
            /// </summary>
            private VersionRow eventRow;
            
            /// <summary>
            /// The kind of change, such as Add, Change or Delete, exactly as whoever builds the
            /// argument passes it.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values unchanged without checking either; Row and Action return them as
            /// stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRowChangeEvent(VersionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow Row {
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
        public partial class VersionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Public events typed with VersionRowChangeEventHandler, so subscribers receive a
            /// VersionRow directly rather than a plain DataRow.
            /// </summary>
            public event VersionRowChangeEventHandler VersionRowChanging;

            public event VersionRowChangeEventHandler VersionRowChanged;

            public event VersionRowChangeEventHandler VersionRowDeleting;
            /// <summary>
            /// Column fields of the Version table. Each is set when the table builds its columns
            /// and is rebound by name in its InitVars. columnBomId is the parent column of both the
            /// PKComponent and RParent relations.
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
            private global::System.Data.DataColumn columnDefine_1;
            private global::System.Data.DataColumn columnDefine_2;
            private global::System.Data.DataColumn columnDefine_3;
            private global::System.Data.DataColumn columnDefine_4;
            private global::System.Data.DataColumn columnDefine_5;
            private global::System.Data.DataColumn columnDefine_6;
            private global::System.Data.DataColumn columnDefine_7;
            private global::System.Data.DataColumn columnDefine_8;
            private global::System.Data.DataColumn columnDefine_9;
            private global::System.Data.DataColumn columnDefine_10;
            private global::System.Data.DataColumn columnDefine_11;
            private global::System.Data.DataColumn columnDefine_12;
            private global::System.Data.DataColumn columnDefine_13;
            private global::System.Data.DataColumn columnDefine_14;
            private global::System.Data.DataColumn columnDefine_15;
            private global::System.Data.DataColumn columnDefine_16;
            private global::System.Data.DataColumn columnStatus;
            private global::System.Data.DataColumn columnOrgStatus;
            private global::System.Data.DataColumn columnVTid;
            private global::System.Data.DataColumn columnCreateTime;
            private global::System.Data.DataColumn columnModifyTime;
            private global::System.Data.DataColumn columnUfts;

            /// <summary>
            /// Names the table before InitClass builds its columns, so BomDS.InitVars finds it at
            /// Tables["Version"]. Renaming it here without also renaming that lookup would leave
            /// the Version property null after Clone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionDataTable() {
                this.TableName = "Version";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// BomDS.InitClass passes this column as the parent key of both PKComponent and
            /// RParent. Relations.Add rejects columns of different data types, so its type has to
            /// match Component.BomId, which is int, and also Parent.BomId.
            /// </summary>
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

            /// <summary>
            /// Define_1 through Define_16 each return their column field unchanged. Like all these
            /// getters, they return null if InitVars ran on a table that lacks that column name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_1Column {
                get {
                    return this.columnDefine_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_2Column {
                get {
                    return this.columnDefine_2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_3Column {
                get {
                    return this.columnDefine_3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_4Column {
                get {
                    return this.columnDefine_4;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_5Column {
                get {
                    return this.columnDefine_5;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_6Column {
                get {
                    return this.columnDefine_6;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_7Column {
                get {
                    return this.columnDefine_7;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_8Column {
                get {
                    return this.columnDefine_8;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_9Column {
                get {
                    return this.columnDefine_9;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_10Column {
                get {
                    return this.columnDefine_10;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_11Column {
                get {
                    return this.columnDefine_11;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_12Column {
                get {
                    return this.columnDefine_12;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_13Column {
                get {
                    return this.columnDefine_13;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_14Column {
                get {
                    return this.columnDefine_14;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_15Column {
                get {
                    return this.columnDefine_15;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_16Column {
                get {
                    return this.columnDefine_16;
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
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted, which stay there until
            /// AcceptChanges; an empty table gives 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Looks up Rows by position and casts the result to VersionRow. An index below 0, or
            /// at or above Count, throws IndexOutOfRangeException. A row returned here may be
            /// Deleted, and reading its values then throws DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow this[int index] {
                get {
                    return ((VersionRow)(this.Rows[index]));
                }
            }
        }

        /// <summary>
        /// Handler shape for Parent row notifications, carrying a ParentRow and the DataRowAction.
        /// </summary>
        public delegate void ParentRowChangeEventHandler(object sender, ParentRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ParentRowChangeEvent : global::System.EventArgs {
            
            private ParentRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and the action as given, with no checks; Row and Action return them
            /// unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRowChangeEvent(ParentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRow Row {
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
        public partial class ParentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Handler fields typed ParentRowChangeEventHandler, one each for the changing,
            /// changed, deleting and deleted notifications. Being private, they can be set only by
            /// code of ParentDataTable itself.
            /// </summary>
            private ParentRowChangeEventHandler parentRowChanging;

            private ParentRowChangeEventHandler parentRowChanged;

            private ParentRowChangeEventHandler parentRowDeleting;

            private ParentRowChangeEventHandler parentRowDeleted;
        }

        /// <summary>
        /// Handler shape for Component row notifications, carrying a ComponentRow and the
        /// DataRowAction.
        /// </summary>
        public delegate void ComponentRowChangeEventHandler(object sender, ComponentRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ComponentRowChangeEvent : global::System.EventArgs {
            
            private ComponentRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and the action as given, with no checks; Row and Action return them
            /// unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRowChangeEvent(ComponentRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow Row {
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
        public partial class ComponentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Creates a detached ComponentRow with every Component column at its default value,
            /// DBNull here since no column sets a default. NewRow goes through NewRowFromBuilder
            /// below, which is what makes the cast succeed. The row joins the table, and its key is
            /// checked, only when it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow NewComponentRow() {
                return ((ComponentRow)(this.NewRow()));
            }

            /// <summary>
            /// Builds the 47 Component columns in a fixed order, and that order fixes their
            /// ordinals: OpComponentId is 0, BomId 1, InvFree_1 7, Define_22 28, OptionsId 44, and
            /// Ufts, the last, 46. Each column is a stored value with no expression and is written
            /// as an XML element. None sets AllowDBNull, so every column except the key accepts
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // OpComponentId is the table's int key. It becomes the primary key at the end of
                // this method and is the parent column of RComponentSubtitutes and RComponentLoc.
                this.columnOpComponentId = new global::System.Data.DataColumn("OpComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                // BomId is the child column of PKComponent and is matched against Version.BomId.
                this.columnBomId = new global::System.Data.DataColumn("BomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                // InvCode, InvAddCode and InvName are plain string columns with no maximum length
                // set.
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnInvAddCode = new global::System.Data.DataColumn("InvAddCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvAddCode);
                this.columnInvName = new global::System.Data.DataColumn("InvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvName);
                // InvFree_1 to InvFree_10 are ten string columns at ordinals 7 to 16.
                this.columnInvFree_1 = new global::System.Data.DataColumn("InvFree_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_1);
                this.columnInvFree_2 = new global::System.Data.DataColumn("InvFree_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_2);
                this.columnInvFree_3 = new global::System.Data.DataColumn("InvFree_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_3);
                this.columnInvFree_4 = new global::System.Data.DataColumn("InvFree_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_4);
                this.columnInvFree_5 = new global::System.Data.DataColumn("InvFree_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_5);
                this.columnInvFree_6 = new global::System.Data.DataColumn("InvFree_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_6);
                this.columnInvFree_7 = new global::System.Data.DataColumn("InvFree_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_7);
                this.columnInvFree_8 = new global::System.Data.DataColumn("InvFree_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_8);
                this.columnInvFree_9 = new global::System.Data.DataColumn("InvFree_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_9);
                this.columnInvFree_10 = new global::System.Data.DataColumn("InvFree_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_10);
                // EffBegDate and EffEndDate are DateTime columns; nothing in the schema requires
                // one to come before the other.
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                // FVFlag and ProductType are byte columns, so a value that does not convert to a
                // byte, such as 300, is rejected with an exception when it is assigned.
                this.columnFVFlag = new global::System.Data.DataColumn("FVFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFVFlag);
                // BaseQtyN, BaseQtyD, CompScrap, ChangeRate and AuxBaseQtyN are decimal columns,
                // which hold decimal fractions such as 0.1 exactly, where a double would round
                // them.
                this.columnBaseQtyN = new global::System.Data.DataColumn("BaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
                this.columnBaseQtyD = new global::System.Data.DataColumn("BaseQtyD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnCompScrap = new global::System.Data.DataColumn("CompScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompScrap);
                // ByproductFlag is a bool column; a row that never set it holds DBNull, not false.
                this.columnByproductFlag = new global::System.Data.DataColumn("ByproductFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByproductFlag);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnAuxBaseQtyN = new global::System.Data.DataColumn("AuxBaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxBaseQtyN);
                this.columnProductType = new global::System.Data.DataColumn("ProductType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductType);
                // Define_22 to Define_37 sit at ordinals 28 to 43 and have mixed types: string for
                // most, double for 26 and 27, int for 34 and 35, and DateTime for 36 and 37.
                this.columnDefine_22 = new global::System.Data.DataColumn("Define_22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_22);
                this.columnDefine_23 = new global::System.Data.DataColumn("Define_23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_23);
                this.columnDefine_24 = new global::System.Data.DataColumn("Define_24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_24);
                this.columnDefine_25 = new global::System.Data.DataColumn("Define_25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_25);
                this.columnDefine_26 = new global::System.Data.DataColumn("Define_26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_26);
                this.columnDefine_27 = new global::System.Data.DataColumn("Define_27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_27);
                this.columnDefine_28 = new global::System.Data.DataColumn("Define_28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_28);
                this.columnDefine_29 = new global::System.Data.DataColumn("Define_29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_29);
                this.columnDefine_30 = new global::System.Data.DataColumn("Define_30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_30);
                this.columnDefine_31 = new global::System.Data.DataColumn("Define_31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_31);
                this.columnDefine_32 = new global::System.Data.DataColumn("Define_32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_32);
                this.columnDefine_33 = new global::System.Data.DataColumn("Define_33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_33);
                this.columnDefine_34 = new global::System.Data.DataColumn("Define_34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_34);
                this.columnDefine_35 = new global::System.Data.DataColumn("Define_35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_35);
                this.columnDefine_36 = new global::System.Data.DataColumn("Define_36", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_36);
                this.columnDefine_37 = new global::System.Data.DataColumn("Define_37", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_37);
                // OptionsId is the child column of RComponentOpt and is matched against
                // ComponentOpt.OptionsId.
                this.columnOptionsId = new global::System.Data.DataColumn("OptionsId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionsId);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                // Ufts holds a byte array, and the schema sets no limit on its length.
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                // The final true makes this unique constraint the table's primary key, which also
                // stops OpComponentId from taking DBNull. For example, with EnforceConstraints on,
                // adding a second row with OpComponentId 5 when one already has 5 throws
                // ConstraintException, and Rows.Find(5) returns the single matching row.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnOpComponentId}, true));
            }

            /// <summary>
            /// DataTable calls this whenever it creates a row, so every row from NewRow or
            /// NewComponentRow is a ComponentRow. The casts in the typed helpers rely on this.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentRow(builder);
            }

            /// <summary>
            /// DataTable uses this type when it builds row arrays, such as those Select returns, so
            /// those arrays hold ComponentRow objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentRow);
            }
        }

        /// <summary>
        /// Handler shape for ComponentOpt row notifications, carrying a ComponentOptRow and the
        /// DataRowAction.
        /// </summary>
        public delegate void ComponentOptRowChangeEventHandler(object sender, ComponentOptRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ComponentOptRowChangeEvent : global::System.EventArgs {
            
            private ComponentOptRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and the action as given, with no checks; Row and Action return them
            /// unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptRowChangeEvent(ComponentOptRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptRow Row {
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
        public partial class ComponentOptDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Handler fields typed ComponentOptRowChangeEventHandler, one each for the changing,
            /// changed, deleting and deleted notifications. Being private, they can be set only
            /// from within ComponentOptDataTable.
            /// </summary>
            private ComponentOptRowChangeEventHandler componentOptRowChanging;

            private ComponentOptRowChangeEventHandler componentOptRowChanged;

            private ComponentOptRowChangeEventHandler componentOptRowDeleting;

            private ComponentOptRowChangeEventHandler componentOptRowDeleted;
        }

        /// <summary>
        /// Handler shape for ComponentSub row notifications, carrying a ComponentSubRow and the
        /// DataRowAction.
        /// </summary>
        public delegate void ComponentSubRowChangeEventHandler(object sender, ComponentSubRowChangeEvent e);

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ComponentSubRowChangeEvent : global::System.EventArgs {
            
            private ComponentSubRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and the action as given, with no checks; Row and Action return them
            /// unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRowChangeEvent(ComponentSubRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRow Row {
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
        public partial class ComponentSubDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Column fields of ComponentSub. columnOpComponentId is the child column of
            /// RComponentSubtitutes; the others, from ComponentSubId to Define_37, each have a
            /// getter of matching name.
            /// </summary>
            private global::System.Data.DataColumn columnComponentSubId;
            private global::System.Data.DataColumn columnOpComponentId;
            private global::System.Data.DataColumn columnSequence;
            private global::System.Data.DataColumn columnInvCode;
            private global::System.Data.DataColumn columnInvAddCode;
            private global::System.Data.DataColumn columnInvName;
            private global::System.Data.DataColumn columnInvFree_1;
            private global::System.Data.DataColumn columnInvFree_2;
            private global::System.Data.DataColumn columnInvFree_3;
            private global::System.Data.DataColumn columnInvFree_4;
            private global::System.Data.DataColumn columnInvFree_5;
            private global::System.Data.DataColumn columnInvFree_6;
            private global::System.Data.DataColumn columnInvFree_7;
            private global::System.Data.DataColumn columnInvFree_8;
            private global::System.Data.DataColumn columnInvFree_9;
            private global::System.Data.DataColumn columnInvFree_10;
            private global::System.Data.DataColumn columnFactor;
            private global::System.Data.DataColumn columnEffBegDate;
            private global::System.Data.DataColumn columnEffEndDate;
            private global::System.Data.DataColumn columnReplaceFlag;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnDefine_22;
            private global::System.Data.DataColumn columnDefine_23;
            private global::System.Data.DataColumn columnDefine_24;
            private global::System.Data.DataColumn columnDefine_25;
            private global::System.Data.DataColumn columnDefine_26;
            private global::System.Data.DataColumn columnDefine_27;
            private global::System.Data.DataColumn columnDefine_28;
            private global::System.Data.DataColumn columnDefine_29;
            private global::System.Data.DataColumn columnDefine_30;
            private global::System.Data.DataColumn columnDefine_31;
            private global::System.Data.DataColumn columnDefine_32;
            private global::System.Data.DataColumn columnDefine_33;
            private global::System.Data.DataColumn columnDefine_34;
            private global::System.Data.DataColumn columnDefine_35;
            private global::System.Data.DataColumn columnDefine_36;
            private global::System.Data.DataColumn columnDefine_37;

            /// <summary>
            /// Names the table ComponentSub before its columns are built, which is the name
            /// BomDS.InitVars looks up.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubDataTable() {
                this.TableName = "ComponentSub";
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

            /// <summary>
            /// BomDS.InitClass uses this as the child column of RComponentSubtitutes, so its type
            /// must match Component.OpComponentId, which is int.
            /// </summary>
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
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvAddCodeColumn {
                get {
                    return this.columnInvAddCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvNameColumn {
                get {
                    return this.columnInvName;
                }
            }

            /// <summary>
            /// InvFree_1 to InvFree_4 return their column fields unchanged, and return null if
            /// InitVars found no column of that name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_1Column {
                get {
                    return this.columnInvFree_1;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_2Column {
                get {
                    return this.columnInvFree_2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_3Column {
                get {
                    return this.columnInvFree_3;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_4Column {
                get {
                    return this.columnInvFree_4;
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class ComponentLocDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Column fields of ComponentLoc, set in InitClass and rebound by name in InitVars. All
            /// five must be rebound after Clone for the getters below to refer to the copy's own
            /// columns.
            /// </summary>
            private global::System.Data.DataColumn columnLocationId;
            private global::System.Data.DataColumn columnOpComponentId;
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnLoc;
            private global::System.Data.DataColumn columnUfts;

            /// <summary>
            /// Names the table, then builds its five columns between BeginInit and EndInit.
            /// CreateInstance also runs this constructor, so every copy starts with the same name
            /// and columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocDataTable() {
                this.TableName = "ComponentLoc";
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

            /// <summary>
            /// Child column of RComponentLoc. Its int type matches Component.OpComponentId, which
            /// Relations.Add requires.
            /// </summary>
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

            /// <summary>
            /// Counts all rows in Rows, including Deleted ones until AcceptChanges; gives 0 when
            /// the table is empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Looks up Rows by position and casts to ComponentLocRow; an index outside 0 to Count
            /// minus 1 throws IndexOutOfRangeException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRow this[int index] {
                get {
                    return ((ComponentLocRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adds a row made by NewComponentLocRow. Rows.Add throws ArgumentException for a row
            /// that already belongs to this table or to another one. This table has no key or
            /// unique constraint, so two rows with the same LocationId are both accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComponentLocRow(ComponentLocRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// NewRow calls NewRowFromBuilder, which returns a ComponentLocRow, so the cast holds.
            /// The row stays detached until it is passed to AddComponentLocRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRow NewComponentLocRow() {
                return ((ComponentLocRow)(this.NewRow()));
            }

            /// <summary>
            /// Enumerates Rows, yielding ComponentLocRow objects typed as DataRow, including rows
            /// marked Deleted; a foreach over the table iterates this.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone creates the copy through CreateInstance and copies the column schema,
            /// without rows. InitVars then points the copy's five column fields at the columns in
            /// the copy's own Columns collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComponentLocDataTable cln = ((ComponentLocDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable calls this when it needs a fresh instance of the same class, as in Clone,
            /// so copies are ComponentLocDataTable rather than a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComponentLocDataTable();
            }

            /// <summary>
            /// Looks each column up by name. A name missing from Columns gives null, so a getter
            /// such as LocColumn then returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLocationId = base.Columns["LocationId"];
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnLoc = base.Columns["Loc"];
                this.columnUfts = base.Columns["Ufts"];
            }

            /// <summary>
            /// Adds five stored columns in order, so LocationId has ordinal 0, OpComponentId 1,
            /// SortSeq 2, Loc 3 and Ufts 4. No constraint is added, so no column is a key and every
            /// column accepts DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLocationId = new global::System.Data.DataColumn("LocationId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLocationId);
                this.columnOpComponentId = new global::System.Data.DataColumn("OpComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnLoc = new global::System.Data.DataColumn("Loc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoc);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
            }

            /// <summary>
            /// DataTable calls this for each row it creates, which is what makes the cast in
            /// NewComponentLocRow and in the indexer hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentLocRow(builder);
            }

            /// <summary>
            /// The row type DataTable uses when it builds row arrays for this table, such as those
            /// Select returns, so those arrays hold ComponentLocRow objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentLocRow);
            }
        }
    }
}
