#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("BomDS")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class BomDS : global::System.Data.DataSet {


        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentSubDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRow AddComponentSubRow(int ComponentSubId, ComponentRow parentComponentRowByComponentComponentSub, int Sequence, string InvCode, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, string Factor, string EffBegDate, string EffEndDate, string ReplaceFlag, string EngineerFigNo, string Define_22, string Define_23, string Define_24, string Define_25, string Define_26, string Define_27, string Define_28, string Define_29, string Define_30, string Define_31, string Define_32, string Define_33, string Define_34, string Define_35, string Define_36, string Define_37) {
                ComponentSubRow rowComponentSubRow = ((ComponentSubRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ComponentSubId,
                        parentComponentRowByComponentComponentSub[0],
                        Sequence,
                        InvCode,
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
                        Factor,
                        EffBegDate,
                        EffEndDate,
                        ReplaceFlag,
                        EngineerFigNo,
                        Define_22,
                        Define_23,
                        Define_24,
                        Define_25,
                        Define_26,
                        Define_27,
                        Define_28,
                        Define_29,
                        Define_30,
                        Define_31,
                        Define_32,
                        Define_33,
                        Define_34,
                        Define_35,
                        Define_36,
                        Define_37};
                rowComponentSubRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowComponentSubRow);
                return rowComponentSubRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRow FindByComponentSubId(int ComponentSubId) {
                return ((ComponentSubRow)(this.Rows.Find(new object[] {
                            ComponentSubId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComponentSubDataTable cln = ((ComponentSubDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComponentSubDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnComponentSubId = base.Columns["ComponentSubId"];
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnSequence = base.Columns["Sequence"];
                this.columnInvCode = base.Columns["InvCode"];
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
                this.columnFactor = base.Columns["Factor"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnReplaceFlag = base.Columns["ReplaceFlag"];
                this.columnEngineerFigNo = base.Columns["EngineerFigNo"];
                this.columnDefine_22 = base.Columns["Define_22"];
                this.columnDefine_23 = base.Columns["Define_23"];
                this.columnDefine_24 = base.Columns["Define_24"];
                this.columnDefine_25 = base.Columns["Define_25"];
                this.columnDefine_26 = base.Columns["Define_26"];
                this.columnDefine_27 = base.Columns["Define_27"];
                this.columnDefine_28 = base.Columns["Define_28"];
                this.columnDefine_29 = base.Columns["Define_29"];
                this.columnDefine_30 = base.Columns["Define_30"];
                this.columnDefine_31 = base.Columns["Define_31"];
                this.columnDefine_32 = base.Columns["Define_32"];
                this.columnDefine_33 = base.Columns["Define_33"];
                this.columnDefine_34 = base.Columns["Define_34"];
                this.columnDefine_35 = base.Columns["Define_35"];
                this.columnDefine_36 = base.Columns["Define_36"];
                this.columnDefine_37 = base.Columns["Define_37"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnComponentSubId = new global::System.Data.DataColumn("ComponentSubId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentSubId);
                this.columnOpComponentId = new global::System.Data.DataColumn("OpComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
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
                this.columnFactor = new global::System.Data.DataColumn("Factor", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactor);
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                this.columnReplaceFlag = new global::System.Data.DataColumn("ReplaceFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceFlag);
                this.columnEngineerFigNo = new global::System.Data.DataColumn("EngineerFigNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEngineerFigNo);
                this.columnDefine_22 = new global::System.Data.DataColumn("Define_22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_22);
                this.columnDefine_23 = new global::System.Data.DataColumn("Define_23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_23);
                this.columnDefine_24 = new global::System.Data.DataColumn("Define_24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_24);
                this.columnDefine_25 = new global::System.Data.DataColumn("Define_25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_25);
                this.columnDefine_26 = new global::System.Data.DataColumn("Define_26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_26);
                this.columnDefine_27 = new global::System.Data.DataColumn("Define_27", typeof(string), null, global::System.Data.MappingType.Element);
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
                this.columnDefine_34 = new global::System.Data.DataColumn("Define_34", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_34);
                this.columnDefine_35 = new global::System.Data.DataColumn("Define_35", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_35);
                this.columnDefine_36 = new global::System.Data.DataColumn("Define_36", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_36);
                this.columnDefine_37 = new global::System.Data.DataColumn("Define_37", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_37);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BomKey5", new global::System.Data.DataColumn[] {
                                this.columnComponentSubId}, true));
                this.columnComponentSubId.AllowDBNull = false;
                this.columnComponentSubId.Unique = true;
                this.columnOpComponentId.AllowDBNull = false;
                this.columnSequence.AllowDBNull = false;
                this.columnInvCode.AllowDBNull = false;
                this.columnInvFree_1.AllowDBNull = false;
                this.columnInvFree_2.AllowDBNull = false;
                this.columnInvFree_3.AllowDBNull = false;
                this.columnInvFree_4.AllowDBNull = false;
                this.columnInvFree_5.AllowDBNull = false;
                this.columnInvFree_6.AllowDBNull = false;
                this.columnInvFree_7.AllowDBNull = false;
                this.columnInvFree_8.AllowDBNull = false;
                this.columnInvFree_9.AllowDBNull = false;
                this.columnInvFree_10.AllowDBNull = false;
                this.columnFactor.AllowDBNull = false;
                this.columnEffBegDate.AllowDBNull = false;
                this.columnEffEndDate.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRow NewComponentSubRow() {
                return ((ComponentSubRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentSubRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentSubRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ComponentSubRowChanged != null)) {
                    this.ComponentSubRowChanged(this, new ComponentSubRowChangeEvent(((ComponentSubRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ComponentSubRowChanging != null)) {
                    this.ComponentSubRowChanging(this, new ComponentSubRowChangeEvent(((ComponentSubRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ComponentSubRowDeleted != null)) {
                    this.ComponentSubRowDeleted(this, new ComponentSubRowChangeEvent(((ComponentSubRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ComponentSubRowDeleting != null)) {
                    this.ComponentSubRowDeleting(this, new ComponentSubRowChangeEvent(((ComponentSubRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComponentSubRow(ComponentSubRow row) {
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
                attribute2.FixedValue = "ComponentSubDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ComponentLocDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnLocationId;
            
            private global::System.Data.DataColumn columnOpComponentId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnLoc;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocDataTable() {
                this.TableName = "ComponentLoc";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentLocDataTable(global::System.Data.DataTable table) {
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
            protected ComponentLocDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRow this[int index] {
                get {
                    return ((ComponentLocRow)(this.Rows[index]));
                }
            }
            
            public event ComponentLocRowChangeEventHandler ComponentLocRowChanging;
            
            public event ComponentLocRowChangeEventHandler ComponentLocRowChanged;
            
            public event ComponentLocRowChangeEventHandler ComponentLocRowDeleting;
            
            public event ComponentLocRowChangeEventHandler ComponentLocRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComponentLocRow(ComponentLocRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRow AddComponentLocRow(int LocationId, ComponentRow parentComponentRowByComponentComponentLoc, int SortSeq, string Loc) {
                ComponentLocRow rowComponentLocRow = ((ComponentLocRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        LocationId,
                        parentComponentRowByComponentComponentLoc[0],
                        SortSeq,
                        Loc};
                rowComponentLocRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowComponentLocRow);
                return rowComponentLocRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRow FindByLocationId(int LocationId) {
                return ((ComponentLocRow)(this.Rows.Find(new object[] {
                            LocationId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComponentLocDataTable cln = ((ComponentLocDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComponentLocDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLocationId = base.Columns["LocationId"];
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnLoc = base.Columns["Loc"];
            }
            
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("BomKey7", new global::System.Data.DataColumn[] {
                                this.columnLocationId}, true));
                this.columnLocationId.AllowDBNull = false;
                this.columnLocationId.Unique = true;
                this.columnOpComponentId.AllowDBNull = false;
                this.columnSortSeq.AllowDBNull = false;
                this.columnLoc.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentLocRow NewComponentLocRow() {
                return ((ComponentLocRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentLocRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentLocRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ComponentLocRowChanged != null)) {
                    this.ComponentLocRowChanged(this, new ComponentLocRowChangeEvent(((ComponentLocRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ComponentLocRowChanging != null)) {
                    this.ComponentLocRowChanging(this, new ComponentLocRowChangeEvent(((ComponentLocRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ComponentLocRowDeleted != null)) {
                    this.ComponentLocRowDeleted(this, new ComponentLocRowChangeEvent(((ComponentLocRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ComponentLocRowDeleting != null)) {
                    this.ComponentLocRowDeleting(this, new ComponentLocRowChangeEvent(((ComponentLocRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComponentLocRow(ComponentLocRow row) {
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
                attribute2.FixedValue = "ComponentLocDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VersionRow : global::System.Data.DataRow {
            
            private VersionDataTable tableVersion;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VersionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVersion = ((VersionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    return ((int)(this[this.tableVersion.BomIdColumn]));
                }
                set {
                    this[this.tableVersion.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BomType {
                get {
                    return ((string)(this[this.tableVersion.BomTypeColumn]));
                }
                set {
                    this[this.tableVersion.BomTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    return ((string)(this[this.tableVersion.VersionColumn]));
                }
                set {
                    this[this.tableVersion.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VersionDesc {
                get {
                    return ((string)(this[this.tableVersion.VersionDescColumn]));
                }
                set {
                    this[this.tableVersion.VersionDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VersionEffDate {
                get {
                    return ((string)(this[this.tableVersion.VersionEffDateColumn]));
                }
                set {
                    this[this.tableVersion.VersionEffDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentCode {
                get {
                    return ((string)(this[this.tableVersion.IdentCodeColumn]));
                }
                set {
                    this[this.tableVersion.IdentCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentDesc {
                get {
                    return ((string)(this[this.tableVersion.IdentDescColumn]));
                }
                set {
                    this[this.tableVersion.IdentDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define_1 {
                get {
                    return ((string)(this[this.tableVersion.Define_1Column]));
                }
                set {
                    this[this.tableVersion.Define_1Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
