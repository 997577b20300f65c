namespace SelsaRo.U8.WELNOREN.DOSchema.DTF {
    
    
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("BomDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class BomDS : global::System.Data.DataSet {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class VersionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public event VersionRowChangeEventHandler VersionRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVersionRow(VersionRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow AddVersionRow(byte BomType, int Version, string VersionDesc, System.DateTime VersionEffDate, System.DateTime VersionEndDate, string IdentCode, string IdentDesc, System.DateTime CreateDate, string CreateUser, System.DateTime ModifyDate, string ModifyUser, int UpdCount, string Define_1, string Define_2, string Define_3, System.DateTime Define_4, int Define_5, System.DateTime Define_6, double Define_7, string Define_8, string Define_9, string Define_10, string Define_11, string Define_12, string Define_13, string Define_14, int Define_15, double Define_16, byte Status, byte OrgStatus, int VTid, System.DateTime CreateTime, System.DateTime ModifyTime, byte[] Ufts) {
                VersionRow rowVersionRow = ((VersionRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        BomType,
                        Version,
                        VersionDesc,
                        VersionEffDate,
                        VersionEndDate,
                        IdentCode,
                        IdentDesc,
                        CreateDate,
                        CreateUser,
                        ModifyDate,
                        ModifyUser,
                        UpdCount,
                        Define_1,
                        Define_2,
                        Define_3,
                        Define_4,
                        Define_5,
                        Define_6,
                        Define_7,
                        Define_8,
                        Define_9,
                        Define_10,
                        Define_11,
                        Define_12,
                        Define_13,
                        Define_14,
                        Define_15,
                        Define_16,
                        Status,
                        OrgStatus,
                        VTid,
                        CreateTime,
                        ModifyTime,
                        Ufts};
                rowVersionRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowVersionRow);
                return rowVersionRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow FindByBomId(int BomId) {
                return ((VersionRow)(this.Rows.Find(new object[] {
                            BomId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VersionDataTable cln = ((VersionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VersionDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnBomId = base.Columns["BomId"];
                this.columnBomType = base.Columns["BomType"];
                this.columnVersion = base.Columns["Version"];
                this.columnVersionDesc = base.Columns["VersionDesc"];
                this.columnVersionEffDate = base.Columns["VersionEffDate"];
                this.columnVersionEndDate = base.Columns["VersionEndDate"];
                this.columnIdentCode = base.Columns["IdentCode"];
                this.columnIdentDesc = base.Columns["IdentDesc"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnModifyDate = base.Columns["ModifyDate"];
                this.columnModifyUser = base.Columns["ModifyUser"];
                this.columnUpdCount = base.Columns["UpdCount"];
                this.columnDefine_1 = base.Columns["Define_1"];
                this.columnDefine_2 = base.Columns["Define_2"];
                this.columnDefine_3 = base.Columns["Define_3"];
                this.columnDefine_4 = base.Columns["Define_4"];
                this.columnDefine_5 = base.Columns["Define_5"];
                this.columnDefine_6 = base.Columns["Define_6"];
                this.columnDefine_7 = base.Columns["Define_7"];
                this.columnDefine_8 = base.Columns["Define_8"];
                this.columnDefine_9 = base.Columns["Define_9"];
                this.columnDefine_10 = base.Columns["Define_10"];
                this.columnDefine_11 = base.Columns["Define_11"];
                this.columnDefine_12 = base.Columns["Define_12"];
                this.columnDefine_13 = base.Columns["Define_13"];
                this.columnDefine_14 = base.Columns["Define_14"];
                this.columnDefine_15 = base.Columns["Define_15"];
                this.columnDefine_16 = base.Columns["Define_16"];
                this.columnStatus = base.Columns["Status"];
                this.columnOrgStatus = base.Columns["OrgStatus"];
                this.columnVTid = base.Columns["VTid"];
                this.columnCreateTime = base.Columns["CreateTime"];
                this.columnModifyTime = base.Columns["ModifyTime"];
                this.columnUfts = base.Columns["Ufts"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnBomId = new global::System.Data.DataColumn("BomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomId);
                this.columnBomType = new global::System.Data.DataColumn("BomType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomType);
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnVersionDesc = new global::System.Data.DataColumn("VersionDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionDesc);
                this.columnVersionEffDate = new global::System.Data.DataColumn("VersionEffDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionEffDate);
                this.columnVersionEndDate = new global::System.Data.DataColumn("VersionEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionEndDate);
                this.columnIdentCode = new global::System.Data.DataColumn("IdentCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentCode);
                this.columnIdentDesc = new global::System.Data.DataColumn("IdentDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentDesc);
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
                this.columnDefine_1 = new global::System.Data.DataColumn("Define_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_1);
                this.columnDefine_2 = new global::System.Data.DataColumn("Define_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_2);
                this.columnDefine_3 = new global::System.Data.DataColumn("Define_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_3);
                this.columnDefine_4 = new global::System.Data.DataColumn("Define_4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_4);
                this.columnDefine_5 = new global::System.Data.DataColumn("Define_5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_5);
                this.columnDefine_6 = new global::System.Data.DataColumn("Define_6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_6);
                this.columnDefine_7 = new global::System.Data.DataColumn("Define_7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_7);
                this.columnDefine_8 = new global::System.Data.DataColumn("Define_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_8);
                this.columnDefine_9 = new global::System.Data.DataColumn("Define_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_9);
                this.columnDefine_10 = new global::System.Data.DataColumn("Define_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_10);
                this.columnDefine_11 = new global::System.Data.DataColumn("Define_11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_11);
                this.columnDefine_12 = new global::System.Data.DataColumn("Define_12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_12);
                this.columnDefine_13 = new global::System.Data.DataColumn("Define_13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_13);
                this.columnDefine_14 = new global::System.Data.DataColumn("Define_14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_14);
                this.columnDefine_15 = new global::System.Data.DataColumn("Define_15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_15);
                this.columnDefine_16 = new global::System.Data.DataColumn("Define_16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_16);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnOrgStatus = new global::System.Data.DataColumn("OrgStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgStatus);
                this.columnVTid = new global::System.Data.DataColumn("VTid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVTid);
                this.columnCreateTime = new global::System.Data.DataColumn("CreateTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateTime);
                this.columnModifyTime = new global::System.Data.DataColumn("ModifyTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModifyTime);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("IPKVersion", new global::System.Data.DataColumn[] {
                                this.columnBomId}, true));
                this.columnBomId.AutoIncrement = true;
                this.columnBomId.AllowDBNull = false;
                this.columnBomId.Unique = true;
                this.columnUpdCount.DefaultValue = ((int)(0));
                this.columnUfts.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow NewVersionRow() {
                return ((VersionRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VersionRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VersionRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VersionRowChanged != null)) {
                    this.VersionRowChanged(this, new VersionRowChangeEvent(((VersionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VersionRowChanging != null)) {
                    this.VersionRowChanging(this, new VersionRowChangeEvent(((VersionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VersionRowDeleted != null)) {
                    this.VersionRowDeleted(this, new VersionRowChangeEvent(((VersionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VersionRowDeleting != null)) {
                    this.VersionRowDeleting(this, new VersionRowChangeEvent(((VersionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveVersionRow(VersionRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                BomDS ds = new BomDS();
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
                attribute2.FixedValue = "VersionDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///表示强类型的数据表。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Serializable()]
        public partial class ParentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnAutoId;
            
            private global::System.Data.DataColumn columnBomId;
            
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
            
            private global::System.Data.DataColumn columnParentScrap;
            
            private global::System.Data.DataColumn columnSharingPartId;
            
            private global::System.Data.DataColumn columnUfts;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            public ParentDataTable() {
                this.TableName = "Parent";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ParentDataTable(global::System.Data.DataTable table) {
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
            protected ParentDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoIdColumn {
                get {
                    return this.columnAutoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomIdColumn {
                get {
                    return this.columnBomId;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_5Column {
                get {
                    return this.columnInvFree_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_6Column {
                get {
                    return this.columnInvFree_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_7Column {
                get {
                    return this.columnInvFree_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_8Column {
                get {
                    return this.columnInvFree_8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_9Column {
                get {
                    return this.columnInvFree_9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvFree_10Column {
                get {
                    return this.columnInvFree_10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentScrapColumn {
                get {
                    return this.columnParentScrap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SharingPartIdColumn {
                get {
                    return this.columnSharingPartId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRow this[int index] {
                get {
                    return ((ParentRow)(this.Rows[index]));
                }
            }
            
            public event ParentRowChangeEventHandler ParentRowChanging;
            
            public event ParentRowChangeEventHandler ParentRowChanged;
            
            public event ParentRowChangeEventHandler ParentRowDeleting;
            
            public event ParentRowChangeEventHandler ParentRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddParentRow(ParentRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRow AddParentRow(string AutoId, VersionRow parentVersionRowByRParent, string InvCode, string InvAddCode, string InvName, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, decimal ParentScrap, int SharingPartId, byte[] Ufts) {
                ParentRow rowParentRow = ((ParentRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        AutoId,
                        parentVersionRowByRParent[0],
                        InvCode,
                        InvAddCode,
                        InvName,
                        InvFree_1,
                        InvFree_2,
                        InvFree_3,
                        InvFree_4,
                        InvFree_5,
                        InvFree_6,
                        InvFree_7,
                        InvFree_8,
                        InvFree_9,
                        InvFree_10,
                        ParentScrap,
                        SharingPartId,
                        Ufts};
                rowParentRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowParentRow);
                return rowParentRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRow FindByAutoId(string AutoId) {
                return ((ParentRow)(this.Rows.Find(new object[] {
                            AutoId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ParentDataTable cln = ((ParentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ParentDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAutoId = base.Columns["AutoId"];
                this.columnBomId = base.Columns["BomId"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnInvAddCode = base.Columns["InvAddCode"];
                this.columnInvName = base.Columns["InvName"];
                this.columnInvFree_1 = base.Columns["InvFree_1"];
                this.columnInvFree_2 = base.Columns["InvFree_2"];
                this.columnInvFree_3 = base.Columns["InvFree_3"];
                this.columnInvFree_4 = base.Columns["InvFree_4"];
                this.columnInvFree_5 = base.Columns["InvFree_5"];
                this.columnInvFree_6 = base.Columns["InvFree_6"];
                this.columnInvFree_7 = base.Columns["InvFree_7"];
                this.columnInvFree_8 = base.Columns["InvFree_8"];
                this.columnInvFree_9 = base.Columns["InvFree_9"];
                this.columnInvFree_10 = base.Columns["InvFree_10"];
                this.columnParentScrap = base.Columns["ParentScrap"];
                this.columnSharingPartId = base.Columns["SharingPartId"];
                this.columnUfts = base.Columns["Ufts"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAutoId = new global::System.Data.DataColumn("AutoId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoId);
                this.columnBomId = new global::System.Data.DataColumn("BomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomId);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnInvAddCode = new global::System.Data.DataColumn("InvAddCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvAddCode);
                this.columnInvName = new global::System.Data.DataColumn("InvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvName);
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
                this.columnParentScrap = new global::System.Data.DataColumn("ParentScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentScrap);
                this.columnSharingPartId = new global::System.Data.DataColumn("SharingPartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSharingPartId);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PKParent", new global::System.Data.DataColumn[] {
                                this.columnAutoId}, true));
                this.columnAutoId.AllowDBNull = false;
                this.columnAutoId.Unique = true;
                this.columnInvCode.AllowDBNull = false;
                this.columnParentScrap.DefaultValue = ((decimal)(0));
                this.columnSharingPartId.DefaultValue = ((int)(0));
                this.columnUfts.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ParentRow NewParentRow() {
                return ((ParentRow)(this.NewRow()));
            }
        }
    }
}

#pragma warning restore 1591
