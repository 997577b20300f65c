// The parts of the typed DataSet RemOrderDs that its shipped pieces lack (the DataSet body, the missing
// tables and row constructors), written in the plain form of the generated code from the columns and
// relations its rows use.
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    public partial class RemOrderDs : global::System.Data.DataSet {
        
        /// <summary>
        /// The cached Order table, the root of the chain Order, RemOrderDetails, MoAllocates,
        /// MoAllocateSubs. InitClass sets it at construction and InitVars sets it again after
        /// cloning.
        /// </summary>
        private OrderDataTable tableOrder;
        
        /// <summary>
        /// The details table. It is a child of Order through MoId and the parent of MoAllocates
        /// through MoDId.
        /// </summary>
        private RemOrderDetailsDataTable tableRemOrderDetails;
        
        /// <summary>
        /// The allocation table. It is a child of RemOrderDetails through MoDId and the parent of
        /// MoAllocateSubs through AllocateId.
        /// </summary>
        private MoAllocatesDataTable tableMoAllocates;
        
        /// <summary>
        /// The table at the end of the chain. Its rows join to MoAllocates through AllocateId and
        /// are keyed by MoallocateSubId.
        /// </summary>
        private MoAllocateSubsDataTable tableMoAllocateSubs;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public RemOrderDs() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Returns the cached field, not a lookup in Tables, so it is only as current as the last
        /// InitClass or InitVars call.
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
        public RemOrderDetailsDataTable RemOrderDetails {
            get {
                return this.tableRemOrderDetails;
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
        /// The explicit implementation lets code written against IOrderDs reach the same typed
        /// tables, while the public surface keeps its typed properties.
        /// </summary>
        IOrderDataTable IOrderDs.Order {
            get {
                return this.Order;
            }
        }
        
        /// <summary>
        /// The interface calls the details table OrderDetails, and here it maps to RemOrderDetails,
        /// so callers using the interface see this table under the shared name.
        /// </summary>
        IOrderDetailsDataTable IOrderDs.OrderDetails {
            get {
                return this.RemOrderDetails;
            }
        }
        
        /// <summary>
        /// Returns the same MoAllocates instance the typed property gives. Changes made through the
        /// interface show up in the typed view.
        /// </summary>
        IMoAllocatesDataTable IOrderDs.MoAllocates {
            get {
                return this.MoAllocates;
            }
        }
        
        IMoAllocateSubsDataTable IOrderDs.MoAllocateSubs {
            get {
                return this.MoAllocateSubs;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            // base.Clone copies the schema, meaning tables and relations but not rows, into a new
            // RemOrderDs. InitVars then binds the four cached fields to the copy's tables.
            RemOrderDs cln = ((RemOrderDs)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            // Each table is found by the name its constructor gave it. A table that is absent
            // leaves its field null and skips its column rebinding, so the matching property
            // returns null.
            this.tableOrder = ((OrderDataTable)(base.Tables["Order"]));
            if ((this.tableOrder != null)) {
                this.tableOrder.InitVars();
            }
            // Rebinding the details table also runs that table's own InitVars, which looks up its
            // column fields by name.
            this.tableRemOrderDetails = ((RemOrderDetailsDataTable)(base.Tables["RemOrderDetails"]));
            if ((this.tableRemOrderDetails != null)) {
                this.tableRemOrderDetails.InitVars();
            }
            this.tableMoAllocates = ((MoAllocatesDataTable)(base.Tables["MoAllocates"]));
            if ((this.tableMoAllocates != null)) {
                this.tableMoAllocates.InitVars();
            }
            // The last table in the chain is rebound the same way. Its InitVars also picks up its
            // column fields, including MoallocateSubId and AllocateId.
            this.tableMoAllocateSubs = ((MoAllocateSubsDataTable)(base.Tables["MoAllocateSubs"]));
            if ((this.tableMoAllocateSubs != null)) {
                this.tableMoAllocateSubs.InitVars();
            }
        }
        
        /// <summary>
        /// All tables are added before any relation, because a DataRelation can only be added to
        /// Relations when both its tables already belong to this DataSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "RemOrderDs";
            this.Prefix = "";
            // The XML namespace used by WriteXml and ReadXml. Data written under another namespace
            // is not matched to these tables when read back.
            this.Namespace = "http://tempuri.org/RemOrderDs.xsd";
            // A fixed culture keeps string comparison, sorting and Select expressions the same
            // whatever the thread culture is.
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // Enforcement covers the unique constraints the tables declare, such as the
            // MoallocateSubId key. The relations below add no constraints, so they are not
            // checked.
            this.EnforceConstraints = true;
            this.tableOrder = new OrderDataTable();
            base.Tables.Add(this.tableOrder);
            this.tableRemOrderDetails = new RemOrderDetailsDataTable();
            base.Tables.Add(this.tableRemOrderDetails);
            this.tableMoAllocates = new MoAllocatesDataTable();
            base.Tables.Add(this.tableMoAllocates);
            this.tableMoAllocateSubs = new MoAllocateSubsDataTable();
            base.Tables.Add(this.tableMoAllocateSubs);
            // Links an order to its detail lines by MoId. For example,
            // GetChildRows("OrderOrderDetail") on an order with MoId 5 returns every detail row
            // whose MoId is 5. Both MoId columns must have the same type, or the DataRelation
            // constructor throws.
            this.Relations.Add(new global::System.Data.DataRelation("OrderOrderDetail", new global::System.Data.DataColumn[] {
                        this.tableOrder.MoIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableRemOrderDetails.MoIdColumn}, false));
            // The final false creates no foreign key. A detail line may exist without a matching
            // order, and deleting an order leaves its detail lines in place. The same holds for
            // the next two relations.
            this.Relations.Add(new global::System.Data.DataRelation("OrderDetailMoAllocate", new global::System.Data.DataColumn[] {
                        this.tableRemOrderDetails.MoDIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMoAllocates.MoDIdColumn}, false));
            // Links an allocation to its sub rows by AllocateId. For example, an allocation with
            // AllocateId 12 returns the subs whose AllocateId is 12, while a sub holding
            // AllocateId 99 with no matching allocation is accepted and its GetParentRow on this
            // relation returns null.
            this.Relations.Add(new global::System.Data.DataRelation("MoAllocatesMoallocateSubs", new global::System.Data.DataColumn[] {
                        this.tableMoAllocates.AllocateIdColumn}, new global::System.Data.DataColumn[] {
                        this.tableMoAllocateSubs.AllocateIdColumn}, false));
        }
        public partial class OrderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// The delegate behind the OrderRowChanging event. The accessors below combine handlers
            /// into it and remove them from it.
            /// </summary>
            private OrderRowChangeEventHandler orderRowChanging;

            /// <summary>
            /// Synchronized accessors lock on the table instance while adding or removing, so
            /// handlers subscribed from several threads are not lost. Any outside code that locks
            /// the table contends for the same lock.
            /// </summary>
            public event OrderRowChangeEventHandler OrderRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    // Delegate combination creates a new delegate, so a handler added twice is
                    // stored twice. A later remove takes out only the most recent copy.
                    this.orderRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.orderRowChanging -= value;
                }
            }

            /// <summary>
            /// The delegate behind OrderRowChanged, guarded by the same instance lock in its
            /// accessors.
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
            /// The delegate behind OrderRowDeleting. Its add and remove accessors take the table
            /// lock like the Changing and Changed events.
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
            /// The delegate behind OrderRowDeleted. Removing a handler that was never added leaves
            /// the delegate as it was, without an error.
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
            /// The key of the OrderOrderDetail relation. InitClass must set this field before the
            /// DataSet builds that relation from MoIdColumn.
            /// </summary>
            private global::System.Data.DataColumn columnMoId;
            private global::System.Data.DataColumn columnMoCode;
            private global::System.Data.DataColumn columnCreateDate;
            private global::System.Data.DataColumn columnCreateUser;
            private global::System.Data.DataColumn columnModifyDate;
            private global::System.Data.DataColumn columnModifyUser;
            private global::System.Data.DataColumn columnUpdCount;
            /// <summary>
            /// Read and written as byte[] by the Ufts row property and tested with IsUftsNull.
            /// </summary>
            private global::System.Data.DataColumn columnUfts;
            /// <summary>
            /// The Define columns do not all have one type. The row properties read Define4 and
            /// Define6 as DateTime, Define5 and Define15 as int, Define7 and Define16 as double,
            /// and the rest as string.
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
            /// <summary>
            /// Read as int by the VTid row property.
            /// </summary>
            private global::System.Data.DataColumn columnVTid;
            /// <summary>
            /// CreateTime and ModifyTime are separate DateTime columns, read alongside CreateDate
            /// and ModifyDate.
            /// </summary>
            private global::System.Data.DataColumn columnCreateTime;
            private global::System.Data.DataColumn columnModifyTime;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDataTable() {
                this.TableName = "Order";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// RemOrderDs.InitClass reads this to build the OrderOrderDetail relation, so the
            /// column must exist by the time the table constructor returns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoCodeColumn {
                get {
                    return this.columnMoCode;
                }
            }

            /// <summary>
            /// Exposed so code can pass the DataColumn to the row indexer or to IsNull without a
            /// name lookup.
            /// </summary>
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

            /// <summary>
            /// Read as int by the UpdCount row property and cleared with SetUpdCountNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdCountColumn {
                get {
                    return this.columnUpdCount;
                }
            }

            /// <summary>
            /// The column behind both the byte[] Ufts row property and IsUftsNull.
            /// </summary>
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

            /// <summary>
            /// Read as int by the VTid row property.
            /// </summary>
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

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted that have not yet been
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// A bad position throws IndexOutOfRangeException from DataRowCollection. The cast
            /// holds because NewRow on this table produces OrderRow objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow this[int index] {
                get {
                    return ((OrderRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must have been created by this table. A row already added, or one that
            /// belongs to another table, makes Rows.Add throw ArgumentException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddOrderRow(OrderRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Enumerates rows in Rows order. Adding or removing rows during a foreach over this
            /// enumerator throws InvalidOperationException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The copy holds the columns but no rows. InitVars points its cached column fields
                // at its own columns.
                OrderDataTable cln = ((OrderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets Clone, Copy and GetChanges create an OrderDataTable, so the copy keeps the
            /// typed members.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderDataTable();
            }
        }

        public partial class OrderRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal OrderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // A DataRowBuilder only comes from NewRow on this table, so the cast to
                // OrderDataTable always succeeds.
                this.tableOrder = ((OrderDataTable)(this.Table));
            }

            /// <summary>
            /// Reading DBNull throws StrongTypingException, so test IsCreateDateNull first. For
            /// example, a freshly created row that has not had CreateDate set throws here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreateDate\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CreateDateColumn] = value;
                }
            }

            /// <summary>
            /// The cast unboxes to DateTime, so a DBNull value throws. The try block rewraps that
            /// in a StrongTypingException naming CreateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime CreateTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreateTime\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CreateTimeColumn] = value;
                }
            }

            /// <summary>
            /// Returns the stored string as it is. Only DBNull fails; an empty string is returned
            /// unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tableOrder.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CreateUser\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.CreateUserColumn] = value;
                }
            }

            /// <summary>
            /// One of the string-typed user columns. Test IsDefine1Null before reading, because a
            /// DBNull value throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define1\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define10\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define10Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define11\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define11Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define12\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define12Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define13\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define13Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define14\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define14Column] = value;
                }
            }

            /// <summary>
            /// Unlike the string Define columns, Define15 is unboxed to int, so the column must
            /// store int values. Assigning through the setter gives the column an int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tableOrder.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define15\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define15Column] = value;
                }
            }

            /// <summary>
            /// Unboxed as double. A DBNull value ends in StrongTypingException, never in 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tableOrder.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define16\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define16Column] = value;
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

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define3\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define3Column] = value;
                }
            }

            /// <summary>
            /// Define4 holds a DateTime, not a string. Passing a string to the row indexer leaves
            /// the conversion to the column's own DataType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define4\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define4Column] = value;
                }
            }

            /// <summary>
            /// An int column among the Define fields. Clear it with SetDefine5Null, because the
            /// setter takes only an int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tableOrder.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define5\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define5Column] = value;
                }
            }

            /// <summary>
            /// A DateTime column. Test IsDefine6Null before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define6\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define6Column] = value;
                }
            }

            /// <summary>
            /// A double column. Test IsDefine7Null before reading, because a DBNull value throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tableOrder.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define7\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define7Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define8\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define8Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tableOrder.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Define9\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.Define9Column] = value;
                }
            }

            /// <summary>
            /// Reading a DBNull MoCode throws, so callers that display the code call IsMoCodeNull
            /// first.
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
            /// Unboxed to DateTime. Test IsModifyDateNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModifyDate\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.ModifyDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime ModifyTime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrder.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModifyTime\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.ModifyTimeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableOrder.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModifyUser\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.ModifyUserColumn] = value;
                }
            }

            /// <summary>
            /// The relation key for an order. Changing it relinks the order: GetChildRows then
            /// finds details with the new value, and details still holding the old MoId lose their
            /// parent, because no constraint cascades the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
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

            /// <summary>
            /// Returned as byte[]. A DBNull value throws, so test IsUftsNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableOrder.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ufts\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.UftsColumn] = value;
                }
            }

            /// <summary>
            /// Unboxed as int. Test IsUpdCountNull before reading, since a row with no count
            /// throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tableOrder.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UpdCount\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.UpdCountColumn] = value;
                }
            }

            /// <summary>
            /// Unboxed as int, and the exception names VTid when the value is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tableOrder.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VTid\' in table \'Order\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableOrder.VTidColumn] = value;
                }
            }

            /// <summary>
            /// Returns true when CreateDate holds DBNull, which is also the state of a new row
            /// until CreateDate is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tableOrder.CreateDateColumn);
            }

            /// <summary>
            /// Convert.DBNull is DBNull.Value. Storing it succeeds only while the column allows
            /// nulls.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tableOrder.CreateDateColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Test this before reading CreateUser. The other Is...Null methods below follow the
            /// same pattern for their own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tableOrder.CreateUserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tableOrder.CreateUserColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableOrder.Define10Column);
            }

            /// <summary>
            /// Clears Define10 back to DBNull. After this, IsDefine10Null returns true until a
            /// value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tableOrder.Define10Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableOrder.Define11Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableOrder.Define11Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableOrder.Define12Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableOrder.Define12Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableOrder.Define13Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableOrder.Define13Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableOrder.Define14Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableOrder.Define14Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Define15 is an int column, so this check is the only way to tell a missing value
            /// apart from 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                return this.IsNull(this.tableOrder.Define15Column);
            }

            /// <summary>
            /// The int setter cannot store a null, so this method is how Define15 is cleared.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableOrder.Define15Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableOrder.Define1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tableOrder.Define1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableOrder.Define2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableOrder.Define2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tableOrder.Define3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableOrder.Define3Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Test this before reading Define4, which unboxes to DateTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tableOrder.Define4Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tableOrder.Define4Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                return this.IsNull(this.tableOrder.Define5Column);
            }

            /// <summary>
            /// The only way to clear the int Define5, since its setter takes a plain int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableOrder.Define5Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tableOrder.Define6Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableOrder.Define6Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Tells a missing Define7 apart from 0.0, because the double getter throws on DBNull
            /// rather than returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                return this.IsNull(this.tableOrder.Define7Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableOrder.Define7Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableOrder.Define8Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tableOrder.Define8Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableOrder.Define9Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableOrder.Define9Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Test this before reading MoCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoCodeNull() {
                return this.IsNull(this.tableOrder.MoCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoCodeNull() {
                this[this.tableOrder.MoCodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tableOrder.ModifyDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tableOrder.ModifyDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableOrder.ModifyUserColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableOrder.ModifyUserColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// Test this before reading Ufts, whose getter throws on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableOrder.UftsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableOrder.UftsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tableOrder.UpdCountColumn);
            }

            /// <summary>
            /// Stores DBNull in UpdCount. Afterwards IsUpdCountNull returns true and the UpdCount
            /// getter throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tableOrder.UpdCountColumn] = global::System.Convert.DBNull;
            }
        }

        public partial class OrderDataTable {
            
            /// <summary>
            /// Serves rows through the IOrderDataTable interface. It returns the same OrderRow as
            /// the typed indexer, with the same IndexOutOfRangeException for a bad position.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            IOrderRow IOrderDataTable.this[int index] {
                get {
                    return this[index];
                }
            }
        }
        public partial class RemOrderDetailsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Field-like events: the compiler supplies the add and remove accessors, unlike the
            /// hand-written locked accessors on the Order table.
            /// </summary>
            public event RemOrderDetailsRowChangeEventHandler RemOrderDetailsRowChanging;

            public event RemOrderDetailsRowChangeEventHandler RemOrderDetailsRowChanged;

            public event RemOrderDetailsRowChangeEventHandler RemOrderDetailsRowDeleting;

            public event RemOrderDetailsRowChangeEventHandler RemOrderDetailsRowDeleted;

            /// <summary>
            /// Like the other column accessors, this returns the field set by InitClass or
            /// InitVars. It is null if no column of that name exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsUserColumn {
                get {
                    return this.columnRelsUser;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgDaysColumn {
                get {
                    return this.columnOrgDays;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpScheduleTypeColumn {
                get {
                    return this.columnOpScheduleType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MpsUftsColumn {
                get {
                    return this.columnMpsUfts;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsAllocateIssColumn {
                get {
                    return this.columnIsAllocateIss;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WIPTypeColumn {
                get {
                    return this.columnWIPType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SupplyWhCodeColumn {
                get {
                    return this.columnSupplyWhCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }

            /// <summary>
            /// CopyMoDId, CopyBomId and CopyRoutingId are separate columns from MoDId, BomId and
            /// RoutingId, and each is bound by its own name in InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CopyMoDIdColumn {
                get {
                    return this.columnCopyMoDId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CopyBomIdColumn {
                get {
                    return this.columnCopyBomId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CopyRoutingIdColumn {
                get {
                    return this.columnCopyRoutingId;
                }
            }

            /// <summary>
            /// The SourceMo and SourceQC accessors each return their own column, bound by name like
            /// the rest.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoCodeColumn {
                get {
                    return this.columnSourceMoCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoSeqColumn {
                get {
                    return this.columnSourceMoSeq;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoIdColumn {
                get {
                    return this.columnSourceMoId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoDIdColumn {
                get {
                    return this.columnSourceMoDId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCCodeColumn {
                get {
                    return this.columnSourceQCCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCIdColumn {
                get {
                    return this.columnSourceQCId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCDIdColumn {
                get {
                    return this.columnSourceQCDId;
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
            public global::System.Data.DataColumn CloseTimeColumn {
                get {
                    return this.columnCloseTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgClsTimeColumn {
                get {
                    return this.columnOrgClsTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CostItemCodeColumn {
                get {
                    return this.columnCostItemCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CostItemNameColumn {
                get {
                    return this.columnCostItemName;
                }
            }

            /// <summary>
            /// Returns the AuditStatus column. Next to it are IsWFControlled and iVerifyState, each
            /// bound by its own exact name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuditStatusColumn {
                get {
                    return this.columnAuditStatus;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsWFControlledColumn {
                get {
                    return this.columnIsWFControlled;
                }
            }

            /// <summary>
            /// The name keeps its lower-case i. InitVars looks up "iVerifyState" by that exact
            /// string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn iVerifyStateColumn {
                get {
                    return this.columniVerifyState;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted that have not yet been
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// A position outside 0 to Count-1 throws IndexOutOfRangeException from
            /// DataRowCollection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RemOrderDetailsRow this[int index] {
                get {
                    return ((RemOrderDetailsRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// Adding a row that belongs to another table, or one already added, makes Rows.Add
            /// throw ArgumentException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddRemOrderDetailsRow(RemOrderDetailsRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Enumerates Rows directly. Changing the collection during enumeration throws
            /// InvalidOperationException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The copy has columns but no rows. InitVars points its cached column fields at
                // its own columns.
                RemOrderDetailsDataTable cln = ((RemOrderDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // Lets Clone, Copy and GetChanges create the typed table, so the copy keeps its
                // typed members.
                return new RemOrderDetailsDataTable();
            }

            /// <summary>
            /// Binds every cached column field by name after cloning. A name with no column leaves
            /// its field null, and any accessor that uses that field then fails.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // MoDId is the parent key of the OrderDetailMoAllocate relation. The relation must
                // be built from this same column instance.
                this.columnMoDId = base.Columns["MoDId"];
                // MoId is the child side of OrderOrderDetail. It must have the same type as
                // Order's MoId column.
                this.columnMoId = base.Columns["MoId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnMoClass = base.Columns["MoClass"];
                this.columnMoTypeId = base.Columns["MoTypeId"];
                this.columnQty = base.Columns["Qty"];
                this.columnMrpQty = base.Columns["MrpQty"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnMoLotCode = base.Columns["MoLotCode"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnMDeptCode = base.Columns["MDeptCode"];
                this.columnSoType = base.Columns["SoType"];
                this.columnSoDId = base.Columns["SoDId"];
                this.columnSoCode = base.Columns["SoCode"];
                this.columnSoSeq = base.Columns["SoSeq"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnQualifiedInQty = base.Columns["QualifiedInQty"];
                this.columnStatus = base.Columns["Status"];
                this.columnOrgStatus = base.Columns["OrgStatus"];
                this.columnBomId = base.Columns["BomId"];
                this.columnRoutingId = base.Columns["RoutingId"];
                this.columnCustBomId = base.Columns["CustBomId"];
                this.columnDemandId = base.Columns["DemandId"];
                this.columnPlanCode = base.Columns["PlanCode"];
                this.columnPartId = base.Columns["PartId"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnFree1 = base.Columns["Free1"];
                this.columnFree2 = base.Columns["Free2"];
                this.columnFree3 = base.Columns["Free3"];
                this.columnFree4 = base.Columns["Free4"];
                this.columnFree5 = base.Columns["Free5"];
                this.columnFree6 = base.Columns["Free6"];
                this.columnFree7 = base.Columns["Free7"];
                this.columnFree8 = base.Columns["Free8"];
                this.columnFree9 = base.Columns["Free9"];
                this.columnFree10 = base.Columns["Free10"];
                this.columnIsSfc = base.Columns["IsSfc"];
                this.columnIsCrp = base.Columns["IsCrp"];
                this.columnIsQc = base.Columns["IsQc"];
                this.columnCloseDate = base.Columns["CloseDate"];
                // Ufts1 and Ufts2 are separate columns, each bound by its own name, and are
                // distinct from any column named plain Ufts.
                this.columnUfts1 = base.Columns["Ufts1"];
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
                this.columnLeadTime = base.Columns["LeadTime"];
                this.columnPartProLineId = base.Columns["PartProLineId"];
                this.columnPartProLineDId = base.Columns["PartProLineDId"];
                this.columnDailyQty = base.Columns["DailyQty"];
                this.columnAuxDailyQty = base.Columns["AuxDailyQty"];
                this.columnDays = base.Columns["Days"];
                // FUSD, FUCD, LUSD and LUCD are bound by their exact names. The lookup is not
                // case-sensitive, but the name must otherwise match.
                this.columnFUSD = base.Columns["FUSD"];
                this.columnFUCD = base.Columns["FUCD"];
                this.columnLUSD = base.Columns["LUSD"];
                this.columnLUCD = base.Columns["LUCD"];
                this.columnOrdFlag = base.Columns["OrdFlag"];
                this.columnUfts2 = base.Columns["Ufts2"];
                this.columnRelsDate = base.Columns["RelsDate"];
                this.columnRelsUser = base.Columns["RelsUser"];
                this.columnOrgDays = base.Columns["OrgDays"];
                this.columnOpScheduleType = base.Columns["OpScheduleType"];
                this.columnMpsUfts = base.Columns["MpsUfts"];
                this.columnWcId = base.Columns["WcId"];
                this.columnIsAllocateIss = base.Columns["IsAllocateIss"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnSupplyWhCode = base.Columns["SupplyWhCode"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnRemark = base.Columns["Remark"];
                this.columnCopyMoDId = base.Columns["CopyMoDId"];
                this.columnCopyBomId = base.Columns["CopyBomId"];
                this.columnCopyRoutingId = base.Columns["CopyRoutingId"];
                this.columnSourceMoCode = base.Columns["SourceMoCode"];
                this.columnSourceMoSeq = base.Columns["SourceMoSeq"];
                this.columnSourceMoId = base.Columns["SourceMoId"];
                this.columnSourceMoDId = base.Columns["SourceMoDId"];
                this.columnSourceQCCode = base.Columns["SourceQCCode"];
                this.columnSourceQCId = base.Columns["SourceQCId"];
                this.columnSourceQCDId = base.Columns["SourceQCDId"];
                this.columnRelsTime = base.Columns["RelsTime"];
                this.columnCloseUser = base.Columns["CloseUser"];
                this.columnCloseTime = base.Columns["CloseTime"];
                this.columnOrgClsTime = base.Columns["OrgClsTime"];
                this.columnCostItemCode = base.Columns["CostItemCode"];
                this.columnCostItemName = base.Columns["CostItemName"];
                this.columnAuditStatus = base.Columns["AuditStatus"];
                this.columnIsWFControlled = base.Columns["IsWFControlled"];
                // The last binding. A column that InitClass creates but this method never binds
                // keeps its field null on a clone.
                this.columniVerifyState = base.Columns["iVerifyState"];
            }
        }
        public partial class MoAllocatesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Field-like events whose accessors are generated by the compiler, as on the details
            /// table.
            /// </summary>
            public event MoAllocatesRowChangeEventHandler MoAllocatesRowChanging;

            public event MoAllocatesRowChangeEventHandler MoAllocatesRowChanged;

            public event MoAllocatesRowChangeEventHandler MoAllocatesRowDeleting;

            public event MoAllocatesRowChangeEventHandler MoAllocatesRowDeleted;

            /// <summary>
            /// AllocateId is the parent key of MoAllocatesMoallocateSubs. Its type must match
            /// MoAllocateSubs' AllocateId, which is int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllocateIdColumn {
                get {
                    return this.columnAllocateId;
                }
            }

            /// <summary>
            /// MoDId is the child side of OrderDetailMoAllocate. It must have the same type as
            /// MoDId on the details table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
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
            public global::System.Data.DataColumn FVFlagColumn {
                get {
                    return this.columnFVFlag;
                }
            }

            /// <summary>
            /// BaseQtyN and BaseQtyD are two separate columns, each bound by its own name in
            /// InitVars.
            /// </summary>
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
            public global::System.Data.DataColumn ParentScrapColumn {
                get {
                    return this.columnParentScrap;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompScrapColumn {
                get {
                    return this.columnCompScrap;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IssQtyColumn {
                get {
                    return this.columnIssQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeclaredQtyColumn {
                get {
                    return this.columnDeclaredQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDemDateColumn {
                get {
                    return this.columnStartDemDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndDemDateColumn {
                get {
                    return this.columnEndDemDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhCodeColumn {
                get {
                    return this.columnWhCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LotNoColumn {
                get {
                    return this.columnLotNo;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WIPTypeColumn {
                get {
                    return this.columnWIPType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsByproductColumn {
                get {
                    return this.columnIsByproduct;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsQcColumn {
                get {
                    return this.columnIsQc;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OffsetColumn {
                get {
                    return this.columnOffset;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
                }
            }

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
            /// This table's Ufts column, kept separate from the Ufts columns of the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpComponentIdColumn {
                get {
                    return this.columnOpComponentId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DAllocateSubFlagColumn {
                get {
                    return this.columnDAllocateSubFlag;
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
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplenishQtyColumn {
                get {
                    return this.columnReplenishQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransQtyColumn {
                get {
                    return this.columnTransQty;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductTypeColumn {
                get {
                    return this.columnProductType;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// DataRowCollection indexing. The cast relies on this table creating MoAllocatesRow
            /// objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow this[int index] {
                get {
                    return ((MoAllocatesRow)(this.Rows[index]));
                }
            }

            /// <summary>
            /// The row must come from this table. Rows.Add rejects a row that belongs to another
            /// table or is already present.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMoAllocatesRow(MoAllocatesRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows are returned in insertion order. Changing them during enumeration throws
            /// InvalidOperationException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // The copy holds the columns but no rows. Its column fields are then rebound by
                // name.
                MoAllocatesDataTable cln = ((MoAllocatesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                // Lets Clone, Copy and GetChanges produce a MoAllocatesDataTable rather than a
                // plain DataTable.
                return new MoAllocatesDataTable();
            }

            /// <summary>
            /// Binds each column field by name after cloning. A missing name leaves its field null,
            /// and the accessors that use it then fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // AllocateId is bound first, but the order of these lookups has no effect because
                // each one goes by name.
                this.columnAllocateId = base.Columns["AllocateId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnComponentId = base.Columns["ComponentId"];
                this.columnFVFlag = base.Columns["FVFlag"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnParentScrap = base.Columns["ParentScrap"];
                this.columnCompScrap = base.Columns["CompScrap"];
                this.columnQty = base.Columns["Qty"];
                this.columnIssQty = base.Columns["IssQty"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnStartDemDate = base.Columns["StartDemDate"];
                this.columnEndDemDate = base.Columns["EndDemDate"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnLotNo = base.Columns["LotNo"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnIsByproduct = base.Columns["IsByproduct"];
                this.columnIsQc = base.Columns["IsQc"];
                this.columnOffset = base.Columns["Offset"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnFree1 = base.Columns["Free1"];
                this.columnFree2 = base.Columns["Free2"];
                this.columnFree3 = base.Columns["Free3"];
                this.columnFree4 = base.Columns["Free4"];
                this.columnFree5 = base.Columns["Free5"];
                this.columnFree6 = base.Columns["Free6"];
                this.columnFree7 = base.Columns["Free7"];
                this.columnFree8 = base.Columns["Free8"];
                this.columnFree9 = base.Columns["Free9"];
                this.columnFree10 = base.Columns["Free10"];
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
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnDAllocateSubFlag = base.Columns["DAllocateSubFlag"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnAuxBaseQtyN = base.Columns["AuxBaseQtyN"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnReplenishQty = base.Columns["ReplenishQty"];
                this.columnRemark = base.Columns["Remark"];
                this.columnTransQty = base.Columns["TransQty"];
                this.columnProductType = base.Columns["ProductType"];
            }
        }
        public partial class MoAllocateSubsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Returns a detached row with each column DBNull. It joins the table only after it is
            /// added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRow NewMoAllocateSubsRow() {
                // The cast holds because NewRowFromBuilder creates MoAllocateSubsRow objects.
                return ((MoAllocateSubsRow)(this.NewRow()));
            }

            /// <summary>
            /// Lookups go by name, so the Define27-before-Define26 order here has no effect on
            /// which column each field gets.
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
                this.columnDefine27 = base.Columns["Define27"];
                this.columnDefine26 = base.Columns["Define26"];
                this.columnDefine28 = base.Columns["Define28"];
                this.columnDefine30 = base.Columns["Define30"];
                this.columnDefine29 = base.Columns["Define29"];
                this.columnDefine31 = base.Columns["Define31"];
                this.columnDefine32 = base.Columns["Define32"];
                this.columnDefine33 = base.Columns["Define33"];
                this.columnDefine34 = base.Columns["Define34"];
                this.columnDefine35 = base.Columns["Define35"];
                this.columnDefine36 = base.Columns["Define36"];
                this.columnDefine37 = base.Columns["Define37"];
            }

            /// <summary>
            /// Builds the columns in a fixed order, which sets their ordinals, then declares
            /// MoallocateSubId as the primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The key column is a string, so keys compare as text. The lookup follows the
                // DataSet's en-US locale and its case-sensitivity setting.
                this.columnMoallocateSubId = new global::System.Data.DataColumn("MoallocateSubId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoallocateSubId);
                // Must be int to match MoAllocates' AllocateId, because the relation between the
                // two tables requires the same type on both sides.
                this.columnAllocateId = new global::System.Data.DataColumn("AllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllocateId);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                // Factor is decimal, so values assigned to it are converted to decimal when
                // stored.
                this.columnFactor = new global::System.Data.DataColumn("Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactor);
                // EffBegDate and EffEndDate are DateTime columns. Nothing here checks that the
                // begin date comes before the end date.
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                // A bool column, so an assigned value must convert to bool.
                this.columnReplaceFlag = new global::System.Data.DataColumn("ReplaceFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceFlag);
                // The byte[] column of this table, separate from the Ufts columns of the other
                // tables.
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
                // Define27 is added before Define26, and Define30 before Define29, so their
                // ordinals do not follow their numbers. Code that reads by position must use this
                // order.
                this.columnDefine27 = new global::System.Data.DataColumn("Define27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine27);
                this.columnDefine26 = new global::System.Data.DataColumn("Define26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine26);
                this.columnDefine28 = new global::System.Data.DataColumn("Define28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine28);
                this.columnDefine30 = new global::System.Data.DataColumn("Define30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine30);
                this.columnDefine29 = new global::System.Data.DataColumn("Define29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine29);
                this.columnDefine31 = new global::System.Data.DataColumn("Define31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine31);
                this.columnDefine32 = new global::System.Data.DataColumn("Define32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine32);
                this.columnDefine33 = new global::System.Data.DataColumn("Define33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine33);
                // Define34 and Define35 are int columns, while Define22 to Define25 and Define28
                // to Define33 are strings.
                this.columnDefine34 = new global::System.Data.DataColumn("Define34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine34);
                this.columnDefine35 = new global::System.Data.DataColumn("Define35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine35);
                // Define36 and Define37 hold DateTime values, and Define26 and Define27 hold
                // doubles.
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                // The last argument makes this the primary key. For example, adding a second row
                // with MoallocateSubId "A1", or a row whose MoallocateSubId is null, throws,
                // because EnforceConstraints is on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            this.columnMoallocateSubId}, true));
            }

            /// <summary>
            /// Makes NewRow, and so NewMoAllocateSubsRow, create MoAllocateSubsRow objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MoAllocateSubsRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type to use when it builds typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MoAllocateSubsRow);
            }
        }
    }
}
