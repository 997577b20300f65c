namespace SelsaRo.U8.WELNOREN.DOSchema.DTF {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class BomDS : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ComponentSubDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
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
            public global::System.Data.DataColumn Define_22Column {
                get {
                    return this.columnDefine_22;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_23Column {
                get {
                    return this.columnDefine_23;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_24Column {
                get {
                    return this.columnDefine_24;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_25Column {
                get {
                    return this.columnDefine_25;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_26Column {
                get {
                    return this.columnDefine_26;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_27Column {
                get {
                    return this.columnDefine_27;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_28Column {
                get {
                    return this.columnDefine_28;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_29Column {
                get {
                    return this.columnDefine_29;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_30Column {
                get {
                    return this.columnDefine_30;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_31Column {
                get {
                    return this.columnDefine_31;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_32Column {
                get {
                    return this.columnDefine_32;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_33Column {
                get {
                    return this.columnDefine_33;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_34Column {
                get {
                    return this.columnDefine_34;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_35Column {
                get {
                    return this.columnDefine_35;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_36Column {
                get {
                    return this.columnDefine_36;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define_37Column {
                get {
                    return this.columnDefine_37;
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
            public ComponentSubRow this[int index] {
                get {
                    return ((ComponentSubRow)(this.Rows[index]));
                }
            }
            
            public event ComponentSubRowChangeEventHandler ComponentSubRowChanging;
            
            public event ComponentSubRowChangeEventHandler ComponentSubRowChanged;
            
            public event ComponentSubRowChangeEventHandler ComponentSubRowDeleting;
            
            public event ComponentSubRowChangeEventHandler ComponentSubRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComponentSubRow(ComponentSubRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubRow AddComponentSubRow(ComponentRow parentComponentRowByRComponentSubtitutes, int Sequence, string InvCode, string InvAddCode, string InvName, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, decimal Factor, System.DateTime EffBegDate, System.DateTime EffEndDate, bool ReplaceFlag, byte[] Ufts, string Define_22, string Define_23, string Define_24, string Define_25, double Define_26, double Define_27, string Define_28, string Define_29, string Define_30, string Define_31, string Define_32, string Define_33, int Define_34, int Define_35, System.DateTime Define_36, System.DateTime Define_37) {
                ComponentSubRow rowComponentSubRow = ((ComponentSubRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        parentComponentRowByRComponentSubtitutes[0],
                        Sequence,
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
                        Factor,
                        EffBegDate,
                        EffEndDate,
                        ReplaceFlag,
                        Ufts,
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
                this.columnFactor = base.Columns["Factor"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnReplaceFlag = base.Columns["ReplaceFlag"];
                this.columnUfts = base.Columns["Ufts"];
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
                this.columnFactor = new global::System.Data.DataColumn("Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactor);
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                this.columnReplaceFlag = new global::System.Data.DataColumn("ReplaceFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceFlag);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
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
                this.columnDefine_36 = new global::System.Data.DataColumn("Define_36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_36);
                this.columnDefine_37 = new global::System.Data.DataColumn("Define_37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_37);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("IPKComponentSub", new global::System.Data.DataColumn[] {
                                this.columnComponentSubId}, true));
                this.columnComponentSubId.AutoIncrement = true;
                this.columnComponentSubId.AllowDBNull = false;
                this.columnComponentSubId.Unique = true;
                this.columnSequence.DefaultValue = 1;
                this.columnInvCode.AllowDBNull = false;
                this.columnFactor.DefaultValue = ((decimal)(100));
                this.columnReplaceFlag.DefaultValue = false;
                this.columnUfts.ReadOnly = true;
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
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ComponentOptDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnOptionsId;
            
            private global::System.Data.DataColumn columnOffset;
            
            private global::System.Data.DataColumn columnWIPType;
            
            private global::System.Data.DataColumn columnAccuCostFlag;
            
            private global::System.Data.DataColumn columnDeptCode;
            
            private global::System.Data.DataColumn columnWhCode;
            
            private global::System.Data.DataColumn columnOptionalFlag;
            
            private global::System.Data.DataColumn columnMutexRule;
            
            private global::System.Data.DataColumn columnPlanRate;
            
            private global::System.Data.DataColumn columnUfts;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptDataTable() {
                this.TableName = "ComponentOpt";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentOptDataTable(global::System.Data.DataTable table) {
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
            protected ComponentOptDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OptionsIdColumn {
                get {
                    return this.columnOptionsId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OffsetColumn {
                get {
                    return this.columnOffset;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WIPTypeColumn {
                get {
                    return this.columnWIPType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccuCostFlagColumn {
                get {
                    return this.columnAccuCostFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeptCodeColumn {
                get {
                    return this.columnDeptCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhCodeColumn {
                get {
                    return this.columnWhCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OptionalFlagColumn {
                get {
                    return this.columnOptionalFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MutexRuleColumn {
                get {
                    return this.columnMutexRule;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanRateColumn {
                get {
                    return this.columnPlanRate;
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
            public ComponentOptRow this[int index] {
                get {
                    return ((ComponentOptRow)(this.Rows[index]));
                }
            }
            
            public event ComponentOptRowChangeEventHandler ComponentOptRowChanging;
            
            public event ComponentOptRowChangeEventHandler ComponentOptRowChanged;
            
            public event ComponentOptRowChangeEventHandler ComponentOptRowDeleting;
            
            public event ComponentOptRowChangeEventHandler ComponentOptRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComponentOptRow(ComponentOptRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptRow AddComponentOptRow(short Offset, byte WIPType, bool AccuCostFlag, string DeptCode, string WhCode, bool OptionalFlag, byte MutexRule, decimal PlanRate, byte[] Ufts) {
                ComponentOptRow rowComponentOptRow = ((ComponentOptRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        Offset,
                        WIPType,
                        AccuCostFlag,
                        DeptCode,
                        WhCode,
                        OptionalFlag,
                        MutexRule,
                        PlanRate,
                        Ufts};
                rowComponentOptRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowComponentOptRow);
                return rowComponentOptRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptRow FindByOptionsId(int OptionsId) {
                return ((ComponentOptRow)(this.Rows.Find(new object[] {
                            OptionsId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComponentOptDataTable cln = ((ComponentOptDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
        }
    }
}

#pragma warning restore 1591
