#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MoRoutingDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MoroutingDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingRow AddMoroutingRow(int MoId, int MoDId, System.DateTime CreateDate, string CreateUser, System.DateTime ModifyDate, string ModifyUser, int UpdCount, byte[] Ufts, string Define1, string Define2, string Define3, System.DateTime Define4, int Define5, System.DateTime Define6, double Define7, string Define8, string Define9, string Define10, string Define11, string Define12, string Define13, string Define14, int Define15, double Define16, int VTid, System.DateTime CreateTime, System.DateTime ModifyTime, decimal Qty) {
                MoroutingRow rowMoroutingRow = ((MoroutingRow)(this.NewRow()));
                rowMoroutingRow.ItemArray = new object[] {
                        null,
                        MoId,
                        MoDId,
                        CreateDate,
                        CreateUser,
                        ModifyDate,
                        ModifyUser,
                        UpdCount,
                        Ufts,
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
                        CreateTime,
                        ModifyTime,
                        Qty};
                this.Rows.Add(rowMoroutingRow);
                return rowMoroutingRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingRow FindByMoRoutingId(int MoRoutingId) {
                return ((MoroutingRow)(this.Rows.Find(new object[] {
                            MoRoutingId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MoroutingDataTable cln = ((MoroutingDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MoroutingDataTable();
            }
            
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
                this.columnQty = base.Columns["Qty"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoRoutingId = new global::System.Data.DataColumn("MoRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoRoutingId);
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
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
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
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
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnCreateTime = new global::System.Data.DataColumn("CreateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new global::System.Data.DataColumn("ModifyTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("MoRoutingDsKey1", new global::System.Data.DataColumn[] {
                                this.columnMoRoutingId}, true));
                this.columnMoRoutingId.AutoIncrement = true;
                this.columnMoRoutingId.AllowDBNull = false;
                this.columnMoRoutingId.Unique = true;
                this.columnUpdCount.DefaultValue = 0;
                this.columnUfts.ReadOnly = true;
                this.columnVTid.DefaultValue = 0;
                this.columnQty.DefaultValue = ((decimal)(0));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingRow NewMoroutingRow() {
                return ((MoroutingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MoroutingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MoroutingRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.moroutingRowChanged != null)) {
                    this.moroutingRowChanged(this, new MoroutingRowChangeEvent(((MoroutingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.moroutingRowChanging != null)) {
                    this.moroutingRowChanging(this, new MoroutingRowChangeEvent(((MoroutingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.moroutingRowDeleted != null)) {
                    this.moroutingRowDeleted(this, new MoroutingRowChangeEvent(((MoroutingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.moroutingRowDeleting != null)) {
                    this.moroutingRowDeleting(this, new MoroutingRowChangeEvent(((MoroutingRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMoroutingRow(MoroutingRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MoRoutingDs ds = new MoRoutingDs();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "MoroutingDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class MoroutingShiftDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnMoRoutingShiftId;
            
            private global::System.Data.DataColumn columnMoRoutingDId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnWorkShiftId;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnCompletedQty;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnEmployCode;
            
            private global::System.Data.DataColumn columnEQId;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnAuxQty;
            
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
            
            private MoroutingShiftRowChangeEventHandler moroutingShiftRowChanging;
            
            private MoroutingShiftRowChangeEventHandler moroutingShiftRowChanged;
            
            private MoroutingShiftRowChangeEventHandler moroutingShiftRowDeleting;
            
            private MoroutingShiftRowChangeEventHandler moroutingShiftRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingShiftDataTable() {
                this.TableName = "MoroutingShift";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoroutingShiftDataTable(global::System.Data.DataTable table) {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected MoroutingShiftDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingShiftIdColumn {
                get {
                    return this.columnMoRoutingShiftId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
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
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompletedQtyColumn {
                get {
                    return this.columnCompletedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmployCodeColumn {
                get {
                    return this.columnEmployCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EQIdColumn {
                get {
                    return this.columnEQId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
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
            public MoroutingShiftRow this[int index] {
                get {
                    return ((MoroutingShiftRow)(this.Rows[index]));
                }
            }
            
            public event MoroutingShiftRowChangeEventHandler MoroutingShiftRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.moroutingShiftRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.moroutingShiftRowChanging -= value;
                }
            }
            
            public event MoroutingShiftRowChangeEventHandler MoroutingShiftRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.moroutingShiftRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.moroutingShiftRowChanged -= value;
                }
            }
            
            public event MoroutingShiftRowChangeEventHandler MoroutingShiftRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.moroutingShiftRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.moroutingShiftRowDeleting -= value;
                }
            }
            
            public event MoroutingShiftRowChangeEventHandler MoroutingShiftRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.moroutingShiftRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.moroutingShiftRowDeleted -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMoroutingShiftRow(MoroutingShiftRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingShiftRow AddMoroutingShiftRow(MoroutingDetailRow parentMoroutingDetailRowByMoroutingDetailMoroutingShift, int SortSeq, int WorkShiftId, decimal Qty, decimal CompletedQty, byte[] Ufts, string EmployCode, int EQId, string Remark, decimal AuxQty, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37) {
                MoroutingShiftRow rowMoroutingShiftRow = ((MoroutingShiftRow)(this.NewRow()));
                rowMoroutingShiftRow.ItemArray = new object[] {
                        null,
                        parentMoroutingDetailRowByMoroutingDetailMoroutingShift[0],
                        SortSeq,
                        WorkShiftId,
                        Qty,
                        CompletedQty,
                        Ufts,
                        EmployCode,
                        EQId,
                        Remark,
                        AuxQty,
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
                        Define37};
                this.Rows.Add(rowMoroutingShiftRow);
                return rowMoroutingShiftRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingShiftRow FindByMoRoutingShiftId(int MoRoutingShiftId) {
                return ((MoroutingShiftRow)(this.Rows.Find(new object[] {
                            MoRoutingShiftId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MoroutingShiftDataTable cln = ((MoroutingShiftDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MoroutingShiftDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoRoutingShiftId = base.Columns["MoRoutingShiftId"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnWorkShiftId = base.Columns["WorkShiftId"];
                this.columnQty = base.Columns["Qty"];
                this.columnCompletedQty = base.Columns["CompletedQty"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnEmployCode = base.Columns["EmployCode"];
                this.columnEQId = base.Columns["EQId"];
                this.columnRemark = base.Columns["Remark"];
                this.columnAuxQty = base.Columns["AuxQty"];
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
    }
}

#pragma warning restore 1591
