// The parts of the typed DataSet MOrderDs that its shipped pieces lack (the DataSet body, the missing
// tables and row constructors), written in the plain form of the generated code from the columns and
// relations its rows use.
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    public partial class MOrderDs : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached typed references to the four tables; InitClass sets them at construction and
        /// Clone re-reads them through InitVars, because the typed properties return these fields
        /// and never look in Tables.
        /// </summary>
        private OrderDataTable tableOrder;
        
        /// <summary>
        /// The details table sits in the middle of the chain: its MoId is the child side of
        /// OrderOrderDetail and its MoDId the parent side of OrderDetailMoallocate.
        /// </summary>
        private MOrderDetailsDataTable tableMOrderDetails;
        
        private MoAllocatesDataTable tableMoAllocates;
        
        private MoAllocateSubsDataTable tableMoAllocateSubs;
        
        /// <summary>
        /// Builds the full schema at construction: the four tables with their columns, then the
        /// three relations that chain them.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MOrderDs() {
            // BeginInit and EndInit are the DataSet's ISupportInitialize pair and bracket the
            // whole schema build done by InitClass.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field; after a Clone it is the clone's own table only because Clone
        /// calls InitVars.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public OrderDataTable Order {
            get {
                return this.tableOrder;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MOrderDetailsDataTable MOrderDetails {
            get {
                return this.tableMOrderDetails;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MoAllocatesDataTable MoAllocates {
            get {
                return this.tableMoAllocates;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public MoAllocateSubsDataTable MoAllocateSubs {
            get {
                return this.tableMoAllocateSubs;
            }
        }
        
        /// <summary>
        /// Code written against IOrderDs gets the same table objects as the typed properties, so
        /// rows added through either are the same rows.
        /// </summary>
        IOrderDataTable IOrderDs.Order {
            get {
                return this.Order;
            }
        }
        
        /// <summary>
        /// Under the interface the details table is called OrderDetails; it is the MOrderDetails
        /// table of this set.
        /// </summary>
        IOrderDetailsDataTable IOrderDs.OrderDetails {
            get {
                return this.MOrderDetails;
            }
        }
        
        /// <summary>
        /// Returns the allocations table nested in this set, the one the OrderDetailMoallocate and
        /// MoAllocatesMoallocateSubs relations use.
        /// </summary>
        IMoAllocatesDataTable IOrderDs.MoAllocates {
            get {
                return this.MoAllocates;
            }
        }
        
        /// <summary>
        /// Returns the table whose AllocateId column is the child side of the
        /// MoAllocatesMoallocateSubs relation.
        /// </summary>
        IMoAllocateSubsDataTable IOrderDs.MoAllocateSubs {
            get {
                return this.MoAllocateSubs;
            }
        }
        
        /// <summary>
        /// Gives a new MOrderDs with the same tables, columns and relations but no rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            MOrderDs cln = ((MOrderDs)(base.Clone()));
            // base.Clone fills the copy's Tables itself, so the copy's cached fields are re-read
            // by name; without this its typed properties could point at tables it no longer holds.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Rebinds each cached table field, and through each table's own InitVars its column
        /// fields, to whatever Tables holds under the fixed names.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableOrder = ((OrderDataTable)(base.Tables["Order"]));
            // A table missing from Tables leaves its field null, so the matching property then
            // returns null; the check only skips the column rebinding for it.
            if ((this.tableOrder != null)) {
                this.tableOrder.InitVars();
            }
            // The same name-based lookup for the other three tables; a table of the wrong class
            // stored under one of these names makes the cast throw InvalidCastException.
            this.tableMOrderDetails = ((MOrderDetailsDataTable)(base.Tables["MOrderDetails"]));
            if ((this.tableMOrderDetails != null)) {
                this.tableMOrderDetails.InitVars();
            }
            this.tableMoAllocates = ((MoAllocatesDataTable)(base.Tables["MoAllocates"]));
            if ((this.tableMoAllocates != null)) {
                this.tableMoAllocates.InitVars();
            }
            this.tableMoAllocateSubs = ((MoAllocateSubsDataTable)(base.Tables["MoAllocateSubs"]));
            if ((this.tableMoAllocateSubs != null)) {
                this.tableMoAllocateSubs.InitVars();
            }
        }
        
        /// <summary>
        /// Order matters: the tables and their columns must be added to this set before any
        /// relation, because a relation's columns must belong to tables of the same DataSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MOrderDs";
            // Empty prefix, so elements written by WriteXml carry no namespace prefix.
            this.Prefix = "";
            // XML namespace used in the XML and schema the set writes and reads.
            this.Namespace = "http://tempuri.org/MOrderDs.xsd";
            // Fixed culture for the tables' string comparisons and sorting, so Select, filters and
            // sorts give the same results on any machine.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // Constraints the tables themselves declare are checked as rows change; the three
            // relations below add none to check.
            this.EnforceConstraints = true;
            // The tables are built before the relations, which read their column properties below.
            this.tableOrder = new OrderDataTable();
            // Tables.Add puts each table under its TableName; a second table with the same name
            // would throw DuplicateNameException.
            base.Tables.Add(this.tableOrder);
            this.tableMOrderDetails = new MOrderDetailsDataTable();
            base.Tables.Add(this.tableMOrderDetails);
            this.tableMoAllocates = new MoAllocatesDataTable();
            base.Tables.Add(this.tableMoAllocates);
            this.tableMoAllocateSubs = new MoAllocateSubsDataTable();
            base.Tables.Add(this.tableMoAllocateSubs);
            // Order to details on MoId; the final false builds no unique or foreign-key
            // constraint, so details whose MoId matches no order are accepted and nothing cascades
            // when an order changes or is deleted. GetChildRows with this relation on an Order row
            // returns the detail rows with an equal MoId.
            this.Relations.Add(new global::System.Data.DataRelation("OrderOrderDetail", new global::System.Data.DataColumn[] {
                        this.tableOrder.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMOrderDetails.MoIdColumn}, false));
            // Details to allocations on MoDId, with the same lack of constraints; parent and child
            // columns must share a data type, or the relation cannot be built.
            this.Relations.Add(new global::System.Data.DataRelation("OrderDetailMoallocate", new global::System.Data.DataColumn[] {
                        this.tableMOrderDetails.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMoAllocates.MoDIdColumn}, false));
            // Allocations to substitutes on AllocateId, completing the chain from orders through
            // details and allocations to substitutes; Nested is left false, so WriteXml writes
            // each table's rows as separate elements, not inside their parents.
            this.Relations.Add(new global::System.Data.DataRelation("MoAllocatesMoallocateSubs", new global::System.Data.DataColumn[] {
                        this.tableMoAllocates.AllocateIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMoAllocateSubs.AllocateIdColumn}, false));
        }
        public partial class OrderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Backing delegate for OrderRowChanging; the add and remove accessors below combine
            /// handlers into it.
            /// </summary>
            private OrderRowChangeEventHandler orderRowChanging;

            public event OrderRowChangeEventHandler OrderRowChanging {
                // Synchronized makes each add and remove lock on the table instance, so handlers
                // subscribed from several threads at once are not lost.
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.orderRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.orderRowChanging -= value;
                }
            }

            /// <summary>
            /// Backing delegate for OrderRowChanged, with the same locked add and remove as the
            /// other row events.
            /// </summary>
            private OrderRowChangeEventHandler orderRowChanged;

            public event OrderRowChangeEventHandler OrderRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.orderRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.orderRowChanged -= value;
                }
            }

            /// <summary>
            /// Delete notifications get their own pair, Deleting and Deleted, each with the same
            /// locked accessors.
            /// </summary>
            private OrderRowChangeEventHandler orderRowDeleting;

            public event OrderRowChangeEventHandler OrderRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.orderRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.orderRowDeleting -= value;
                }
            }

            /// <summary>
            /// With no handler subscribed the field is null; removing a handler that was never
            /// added leaves it unchanged.
            /// </summary>
            private OrderRowChangeEventHandler orderRowDeleted;

            public event OrderRowChangeEventHandler OrderRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.orderRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.orderRowDeleted -= value;
                }
            }
            /// <summary>
            /// Cached column objects; each column property returns one of these fields, so they
            /// must be set before any row property or relation reads them.
            /// </summary>
            private global::System.Data.DataColumn columnMoId;
            private global::System.Data.DataColumn columnMoCode;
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
            private global::System.Data.DataColumn columnCreateUser;
            private global::System.Data.DataColumn columnCreateDate;
            private global::System.Data.DataColumn columnCreateTime;
            private global::System.Data.DataColumn columnModifyUser;
            private global::System.Data.DataColumn columnModifyDate;
            private global::System.Data.DataColumn columnModifyTime;
            private global::System.Data.DataColumn columnUpdCount;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnVTid;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDataTable() {
                // The name is set before InitClass so the table is already named Order when
                // MOrderDs adds it and when MOrderDs.InitVars looks it up under that name.
                this.TableName = "Order";
                // The column setup in InitClass runs between BeginInit and EndInit, the table's
                // ISupportInitialize pair.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Parent column of the OrderOrderDetail relation; the same column backs the
            /// OrderRow.MoId property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }

            /// <summary>
            /// Column behind OrderRow.MoCode; it takes no part in any relation here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
                }
            }

            /// <summary>
            /// Define1 and Define2 are read and written through OrderRow properties that use these
            /// column objects.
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
            public global::System.Data.DataColumn CreateUserColumn {
                get {
                    return this.columnCreateUser;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CreateTimeColumn {
                get {
                    return this.columnCreateTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyUserColumn {
                get {
                    return this.columnModifyUser;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyDateColumn {
                get {
                    return this.columnModifyDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModifyTimeColumn {
                get {
                    return this.columnModifyTime;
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
            public global::System.Data.DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }

            /// <summary>
            /// Equals Rows.Count, so rows deleted but not yet accepted are counted;
            /// Browsable(false) only hides it from designers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at that position to OrderRow; an index outside 0 to Count - 1 throws
            /// from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow this[int index] {
                get {
                    return ((OrderRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must not already belong to a table; adding it runs the constraints the table
            /// declares.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderRow(OrderRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows come out as DataRow objects in the order of Rows; callers cast them to
            /// OrderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone rebuilds the copy's columns, so InitVars re-reads the column fields by
            /// name; without it the copy's column properties would not point at the copy's own
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The cast holds because CreateInstance below makes the copy an OrderDataTable.
                OrderDataTable cln = ((OrderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable.Clone and Copy call this to get the empty copy, so the copy is an
            /// OrderDataTable rather than a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderDataTable();
            }
        }

        public partial class OrderRow : global::System.Data.DataRow {

            /// <summary>
            /// The row's table, cast once when the row is built; the Table of a row never changes,
            /// so each property reads its column object from here without another cast.
            /// </summary>
            private OrderDataTable tableOrder;

            /// <summary>
            /// Internal, so rows are made by the table's builder and not by code outside this
            /// assembly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Throws InvalidCastException if the builder belongs to a table of another class.
                this.tableOrder = ((OrderDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    // A DBNull cell fails the cast; the catch turns that into
                    // StrongTypingException naming the column and table, with the original as
                    // inner exception. Call IsNull with the table's Define1Column before reading
                    // to avoid it.
                    try {
                        return ((string)(this[this.tableOrder.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define1\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    // Writes through the column object, so the column's type and AllowDBNull rules
                    // apply to the new value.
                    this[this.tableOrder.Define1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define2\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define2Column] = value;
                }
            }

            /// <summary>
            /// Same guarded read as Define1: reading MoCode from an order whose code is DBNull
            /// throws StrongTypingException for column MoCode in table Order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoCode {
                get {
                    try {
                        return ((string)(this[this.tableOrder.MoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MoCode\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.MoCodeColumn] = value;
                }
            }

            /// <summary>
            /// MoId is the value the OrderOrderDetail relation matches on; setting it does not
            /// touch the detail rows, which then count as this order's children only if their MoId
            /// equals the new value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    // For an order row whose MoId cell holds 42 this returns 42; a DBNull cell
                    // ends in StrongTypingException for column MoId.
                    try {
                        return ((int)(this[this.tableOrder.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MoId\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.MoIdColumn] = value;
                }
            }
        }

        public partial class OrderDataTable {
            
            /// <summary>
            /// Explicit implementation so code holding an IOrderDataTable can index rows; it
            /// returns the same row as the typed indexer, seen as IOrderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            IOrderRow IOrderDataTable.this[int index] {
                get {
                    return this[index];
                }
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class MoAllocateSubsDataTable : global::System.Data.DataTable, IMoAllocateSubsDataTable, IDataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Cached column objects, filled by InitClass when the table is built and by InitVars
            /// after a clone; every column property returns one of these.
            /// </summary>
            private global::System.Data.DataColumn columnMoallocateSubId;
            private global::System.Data.DataColumn columnAllocateId;
            private global::System.Data.DataColumn columnSequence;
            private global::System.Data.DataColumn columnPartId;
            private global::System.Data.DataColumn columnFactor;
            private global::System.Data.DataColumn columnEffBegDate;
            private global::System.Data.DataColumn columnEffEndDate;
            private global::System.Data.DataColumn columnReplaceFlag;
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnDefine22;
            private global::System.Data.DataColumn columnDefine23;
            private global::System.Data.DataColumn columnDefine24;
            private global::System.Data.DataColumn columnDefine25;
            private global::System.Data.DataColumn columnDefine26;
            private global::System.Data.DataColumn columnDefine27;
            private global::System.Data.DataColumn columnDefine28;
            private global::System.Data.DataColumn columnDefine29;
            private global::System.Data.DataColumn columnDefine31;
            private global::System.Data.DataColumn columnDefine30;
            private global::System.Data.DataColumn columnDefine32;
            private global::System.Data.DataColumn columnDefine33;
            private global::System.Data.DataColumn columnDefine34;
            private global::System.Data.DataColumn columnDefine35;
            private global::System.Data.DataColumn columnDefine36;
            private global::System.Data.DataColumn columnDefine37;

            /// <summary>
            /// Builds the table with its full column set between BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsDataTable() {
                // MOrderDs.InitVars finds the table under this name after a clone, so the name and
                // that lookup must stay the same.
                this.TableName = "MoAllocateSubs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoallocateSubIdColumn {
                get {
                    return this.columnMoallocateSubId;
                }
            }

            /// <summary>
            /// Child column of the MoAllocatesMoallocateSubs relation; its type has to equal the
            /// parent AllocateId column's type for that relation to be built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllocateIdColumn {
                get {
                    return this.columnAllocateId;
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
            public global::System.Data.DataColumn ReplaceFlagColumn {
                get {
                    return this.columnReplaceFlag;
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
            public global::System.Data.DataColumn Define31Column {
                get {
                    return this.columnDefine31;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define30Column {
                get {
                    return this.columnDefine30;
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
            /// Equals Rows.Count, counting rows deleted but not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at that position; valid indexes are 0 to Count - 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRow this[int index] {
                get {
                    return ((MoAllocateSubsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must be detached and built by this table; within a MOrderDs its parent
            /// through MoAllocatesMoallocateSubs is whichever allocation has the same AllocateId,
            /// and nothing checks that one exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMoAllocateSubsRow(MoAllocateSubsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The new row is detached, with every cell DBNull since no column sets a default; it
            /// joins Rows only through AddMoAllocateSubsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRow NewMoAllocateSubsRow() {
                return ((MoAllocateSubsRow)(this.NewRow()));
            }

            /// <summary>
            /// Yields DataRow objects in Rows order, each castable to MoAllocateSubsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone rebuilds the columns of the copy, so InitVars re-reads all column fields
            /// by name before the copy is returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MoAllocateSubsDataTable cln = ((MoAllocateSubsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets DataTable.Clone and Copy make a MoAllocateSubsDataTable, which is what makes
            /// the cast in Clone valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MoAllocateSubsDataTable();
            }

            /// <summary>
            /// Re-reads every column field by name; a name missing from Columns leaves its field
            /// null and the matching column property then returns null, for example a copy without
            /// Factor gives a null FactorColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoallocateSubId = base.Columns["MoallocateSubId"];
                this.columnAllocateId = base.Columns["AllocateId"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnPartId = base.Columns["PartId"];
                this.columnFactor = base.Columns["Factor"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnReplaceFlag = base.Columns["ReplaceFlag"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnDefine22 = base.Columns["Define22"];
                this.columnDefine23 = base.Columns["Define23"];
                this.columnDefine24 = base.Columns["Define24"];
                this.columnDefine25 = base.Columns["Define25"];
                this.columnDefine26 = base.Columns["Define26"];
                this.columnDefine27 = base.Columns["Define27"];
                this.columnDefine28 = base.Columns["Define28"];
                this.columnDefine29 = base.Columns["Define29"];
                this.columnDefine31 = base.Columns["Define31"];
                this.columnDefine30 = base.Columns["Define30"];
                this.columnDefine32 = base.Columns["Define32"];
                this.columnDefine33 = base.Columns["Define33"];
                this.columnDefine34 = base.Columns["Define34"];
                this.columnDefine35 = base.Columns["Define35"];
                this.columnDefine36 = base.Columns["Define36"];
                this.columnDefine37 = base.Columns["Define37"];
            }

            /// <summary>
            /// Creates each column with its type and adds it in this order, which fixes the column
            /// ordinals; no key, unique constraint or default value is set, so repeated rows are
            /// accepted and new rows start with DBNull in every cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is made with no expression and mapped as an XML element, so WriteXml
                // writes its value as a child element of the row.
                this.columnMoallocateSubId = new global::System.Data.DataColumn("MoallocateSubId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoallocateSubId);
                // A row whose AllocateId is DBNull has no parent through the
                // MoAllocatesMoallocateSubs relation.
                this.columnAllocateId = new global::System.Data.DataColumn("AllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllocateId);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                // Factor is decimal; assigning a value the column cannot convert to decimal throws
                // ArgumentException.
                this.columnFactor = new global::System.Data.DataColumn("Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactor);
                // EffBegDate and EffEndDate are separate DateTime cells; nothing here checks one
                // against the other.
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                // ReplaceFlag is bool, so a cell holds true, false or DBNull.
                this.columnReplaceFlag = new global::System.Data.DataColumn("ReplaceFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceFlag);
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
                // Define26 and Define27 are double, unlike the string Define22 to Define25, so
                // comparisons and sorts on them are numeric.
                this.columnDefine26 = new global::System.Data.DataColumn("Define26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine26);
                this.columnDefine27 = new global::System.Data.DataColumn("Define27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine27);
                this.columnDefine28 = new global::System.Data.DataColumn("Define28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine28);
                this.columnDefine29 = new global::System.Data.DataColumn("Define29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine29);
                // Define31 is added before Define30, so its ordinal is the lower of the two; code
                // that walks Columns by position sees them in that order.
                this.columnDefine31 = new global::System.Data.DataColumn("Define31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine31);
                this.columnDefine30 = new global::System.Data.DataColumn("Define30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine30);
                this.columnDefine32 = new global::System.Data.DataColumn("Define32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine32);
                this.columnDefine33 = new global::System.Data.DataColumn("Define33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine33);
                // Define34 and Define35 hold int and Define36 and Define37 DateTime, while
                // Define28 to Define33 are strings.
                this.columnDefine34 = new global::System.Data.DataColumn("Define34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine34);
                this.columnDefine35 = new global::System.Data.DataColumn("Define35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine35);
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
            }

            /// <summary>
            /// Each row the table makes comes through here, which is what lets the indexer and
            /// NewMoAllocateSubsRow cast to MoAllocateSubsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MoAllocateSubsRow(builder);
            }

            /// <summary>
            /// Tells DataTable to build row arrays of this class, so arrays from calls such as
            /// Select hold MoAllocateSubsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MoAllocateSubsRow);
            }
        }

        public partial class MoAllocateSubsDataTable {
            
            /// <summary>
            /// Lets code holding an IMoAllocateSubsDataTable index rows; the row returned is the
            /// same object the typed indexer gives.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            IMoAllocateSubsRow IMoAllocateSubsDataTable.this[int index] {
                get {
                    return this[index];
                }
            }
        }
    }
}
