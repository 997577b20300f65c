namespace SelsaRo.U8.WELNOREN.DOSchema.BO {
    public partial class StandardBomDs : global::System.Data.DataSet {
        
        /// <summary>
        ///表示强类型的表。
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ComponentOptionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnOptionsId;
            
            private global::System.Data.DataColumn columnOffset;
            
            private global::System.Data.DataColumn columnWIPType;
            
            private global::System.Data.DataColumn columnAccuCostFlag;
            
            private global::System.Data.DataColumn columnDrawDeptCode;
            
            private global::System.Data.DataColumn columnWhCode;
            
            private global::System.Data.DataColumn columnOptionalFlag;
            
            private global::System.Data.DataColumn columnMutexRule;
            
            private global::System.Data.DataColumn columnPlanFactor;
            
            private global::System.Data.DataColumn columnUfts;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptionDataTable() {
                this.TableName = "ComponentOption";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentOptionDataTable(global::System.Data.DataTable table) {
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
            protected ComponentOptionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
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
            public global::System.Data.DataColumn DrawDeptCodeColumn {
                get {
                    return this.columnDrawDeptCode;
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
            public global::System.Data.DataColumn PlanFactorColumn {
                get {
                    return this.columnPlanFactor;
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
            public ComponentOptionRow this[int index] {
                get {
                    return ((ComponentOptionRow)(this.Rows[index]));
                }
            }
            
            public event ComponentOptionRowChangeEventHandler ComponentOptionRowChanging;
            
            public event ComponentOptionRowChangeEventHandler ComponentOptionRowChanged;
            
            public event ComponentOptionRowChangeEventHandler ComponentOptionRowDeleting;
            
            public event ComponentOptionRowChangeEventHandler ComponentOptionRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComponentOptionRow(ComponentOptionRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptionRow AddComponentOptionRow(short Offset, byte WIPType, bool AccuCostFlag, string DrawDeptCode, string WhCode, bool OptionalFlag, byte MutexRule, decimal PlanFactor, byte[] Ufts) {
                ComponentOptionRow rowComponentOptionRow = ((ComponentOptionRow)(this.NewRow()));
                rowComponentOptionRow.ItemArray = new object[] {
                        null,
                        Offset,
                        WIPType,
                        AccuCostFlag,
                        DrawDeptCode,
                        WhCode,
                        OptionalFlag,
                        MutexRule,
                        PlanFactor,
                        Ufts};
                this.Rows.Add(rowComponentOptionRow);
                return rowComponentOptionRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptionRow FindByOptionsId(int OptionsId) {
                return ((ComponentOptionRow)(this.Rows.Find(new object[] {
                            OptionsId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComponentOptionDataTable cln = ((ComponentOptionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComponentOptionDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnOptionsId = base.Columns["OptionsId"];
                this.columnOffset = base.Columns["Offset"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnAccuCostFlag = base.Columns["AccuCostFlag"];
                this.columnDrawDeptCode = base.Columns["DrawDeptCode"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnOptionalFlag = base.Columns["OptionalFlag"];
                this.columnMutexRule = base.Columns["MutexRule"];
                this.columnPlanFactor = base.Columns["PlanFactor"];
                this.columnUfts = base.Columns["Ufts"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnOptionsId = new global::System.Data.DataColumn("OptionsId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionsId);
                this.columnOffset = new global::System.Data.DataColumn("Offset", typeof(global::System.Int16), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOffset);
                this.columnWIPType = new global::System.Data.DataColumn("WIPType", typeof(global::System.Byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                this.columnAccuCostFlag = new global::System.Data.DataColumn("AccuCostFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccuCostFlag);
                this.columnDrawDeptCode = new global::System.Data.DataColumn("DrawDeptCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDrawDeptCode);
                this.columnWhCode = new global::System.Data.DataColumn("WhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnOptionalFlag = new global::System.Data.DataColumn("OptionalFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOptionalFlag);
                this.columnMutexRule = new global::System.Data.DataColumn("MutexRule", typeof(global::System.Byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMutexRule);
                this.columnPlanFactor = new global::System.Data.DataColumn("PlanFactor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanFactor);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("StandardBomKey7", new global::System.Data.DataColumn[] {
                                this.columnOptionsId}, true));
                this.columnOptionsId.AutoIncrement = true;
                this.columnOptionsId.AllowDBNull = false;
                this.columnOptionsId.Unique = true;
                this.columnOffset.DefaultValue = ((short)(0));
                this.columnWIPType.DefaultValue = ((byte)(3));
                this.columnAccuCostFlag.DefaultValue = true;
                this.columnMutexRule.DefaultValue = ((byte)(2));
                this.columnPlanFactor.DefaultValue = new decimal(100);
                this.columnUfts.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptionRow NewComponentOptionRow() {
                return ((ComponentOptionRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentOptionRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentOptionRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ComponentOptionRowChanged != null)) {
                    this.ComponentOptionRowChanged(this, new ComponentOptionRowChangeEvent(((ComponentOptionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ComponentOptionRowChanging != null)) {
                    this.ComponentOptionRowChanging(this, new ComponentOptionRowChangeEvent(((ComponentOptionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ComponentOptionRowDeleted != null)) {
                    this.ComponentOptionRowDeleted(this, new ComponentOptionRowChangeEvent(((ComponentOptionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ComponentOptionRowDeleting != null)) {
                    this.ComponentOptionRowDeleting(this, new ComponentOptionRowChangeEvent(((ComponentOptionRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComponentOptionRow(ComponentOptionRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                StandardBomDs ds = new StandardBomDs();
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
                attribute2.FixedValue = "ComponentOptionDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        public partial class ComponentSubstitutesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnComponentSubId = new global::System.Data.DataColumn("ComponentSubId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentSubId);
                this.columnOpComponentId = new global::System.Data.DataColumn("OpComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                this.columnSequence = new global::System.Data.DataColumn("Sequence", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSequence);
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                this.columnFactor = new global::System.Data.DataColumn("Factor", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFactor);
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnReplaceFlag = new global::System.Data.DataColumn("ReplaceFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplaceFlag);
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
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("StandardBomKey6", new global::System.Data.DataColumn[] {
                                this.columnComponentSubId}, true));
                this.columnComponentSubId.AutoIncrement = true;
                this.columnComponentSubId.AllowDBNull = false;
                this.columnComponentSubId.Unique = true;
                this.columnSequence.DefaultValue = 1;
                this.columnFactor.DefaultValue = new decimal(1);
                this.columnUfts.ReadOnly = true;
                this.columnReplaceFlag.DefaultValue = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentSubstitutesRow NewComponentSubstitutesRow() {
                return ((ComponentSubstitutesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ComponentSubstitutesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ComponentSubstitutesRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.componentSubstitutesRowChanged != null)) {
                    this.componentSubstitutesRowChanged(this, new ComponentSubstitutesRowChangeEvent(((ComponentSubstitutesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.componentSubstitutesRowChanging != null)) {
                    this.componentSubstitutesRowChanging(this, new ComponentSubstitutesRowChangeEvent(((ComponentSubstitutesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.componentSubstitutesRowDeleted != null)) {
                    this.componentSubstitutesRowDeleted(this, new ComponentSubstitutesRowChangeEvent(((ComponentSubstitutesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.componentSubstitutesRowDeleting != null)) {
                    this.componentSubstitutesRowDeleting(this, new ComponentSubstitutesRowChangeEvent(((ComponentSubstitutesRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveComponentSubstitutesRow(ComponentSubstitutesRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                StandardBomDs ds = new StandardBomDs();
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
                attribute2.FixedValue = "ComponentSubstitutesDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class StandardBomRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StandardBomRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStandardBom = ((StandardBomDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    return ((int)(this[this.tableStandardBom.BomIdColumn]));
                }
                set {
                    this[this.tableStandardBom.BomIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BomType {
                get {
                    try {
                        return ((byte)(this[this.tableStandardBom.BomTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“BomType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.BomTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Version {
                get {
                    try {
                        return ((int)(this[this.tableStandardBom.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“Version”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VersionDesc {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.VersionDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“VersionDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.VersionDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime VersionEffDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.VersionEffDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“VersionEffDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.VersionEffDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime VersionEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.VersionEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“VersionEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.VersionEndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentCode {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.IdentCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“IdentCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.IdentCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string IdentDesc {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.IdentDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“IdentDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.IdentDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableStandardBom.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tableStandardBom.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“StandardBom”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableStandardBom.ModifyUserColumn] = value;
                }
            }
        }
    }
}
