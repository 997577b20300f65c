namespace SelsaRo.U8.WELNOREN.DOSchema.DTF {
    using System;
    
    
    public partial class BomDS : global::System.Data.DataSet {

        public partial class ParentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ParentRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ParentRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.parentRowChanged != null)) {
                    this.parentRowChanged(this, new ParentRowChangeEvent(((ParentRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.parentRowChanging != null)) {
                    this.parentRowChanging(this, new ParentRowChangeEvent(((ParentRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.parentRowDeleted != null)) {
                    this.parentRowDeleted(this, new ParentRowChangeEvent(((ParentRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.parentRowDeleting != null)) {
                    this.parentRowDeleting(this, new ParentRowChangeEvent(((ParentRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveParentRow(ParentRow row) {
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
                attribute2.FixedValue = "ParentDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.Serializable()]
        public partial class ComponentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnOpComponentId;

            private global::System.Data.DataColumn columnBomId;

            private global::System.Data.DataColumn columnSortSeq;

            private global::System.Data.DataColumn columnOpSeq;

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

            private global::System.Data.DataColumn columnEffBegDate;

            private global::System.Data.DataColumn columnEffEndDate;

            private global::System.Data.DataColumn columnFVFlag;

            private global::System.Data.DataColumn columnBaseQtyN;

            private global::System.Data.DataColumn columnBaseQtyD;

            private global::System.Data.DataColumn columnCompScrap;

            private global::System.Data.DataColumn columnByproductFlag;

            private global::System.Data.DataColumn columnAuxUnitCode;

            private global::System.Data.DataColumn columnChangeRate;

            private global::System.Data.DataColumn columnAuxBaseQtyN;

            private global::System.Data.DataColumn columnProductType;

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

            private global::System.Data.DataColumn columnOptionsId;

            private global::System.Data.DataColumn columnRemark;

            private global::System.Data.DataColumn columnUfts;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentDataTable() {
                this.TableName = "Component";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ComponentDataTable(global::System.Data.DataTable table) {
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
            protected ComponentDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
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
            public global::System.Data.DataColumn OptionsIdColumn {
                get {
                    return this.columnOptionsId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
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
            public ComponentRow this[int index] {
                get {
                    return ((ComponentRow)(this.Rows[index]));
                }
            }
            
            public event ComponentRowChangeEventHandler ComponentRowChanging;
            
            public event ComponentRowChangeEventHandler ComponentRowChanged;
            
            public event ComponentRowChangeEventHandler ComponentRowDeleting;
            
            public event ComponentRowChangeEventHandler ComponentRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddComponentRow(ComponentRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow AddComponentRow(VersionRow parentVersionRowByPKComponent, int SortSeq, string OpSeq, string InvCode, string InvAddCode, string InvName, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, System.DateTime EffBegDate, System.DateTime EffEndDate, byte FVFlag, decimal BaseQtyN, decimal BaseQtyD, decimal CompScrap, bool ByproductFlag, string AuxUnitCode, decimal ChangeRate, decimal AuxBaseQtyN, byte ProductType, string Define_22, string Define_23, string Define_24, string Define_25, double Define_26, double Define_27, string Define_28, string Define_29, string Define_30, string Define_31, string Define_32, string Define_33, int Define_34, int Define_35, System.DateTime Define_36, System.DateTime Define_37, ComponentOptRow parentComponentOptRowByRComponentOpt, string Remark, byte[] Ufts) {
                ComponentRow rowComponentRow = ((ComponentRow)(this.NewRow()));
                rowComponentRow.ItemArray = new object[] {
                        null,
                        parentVersionRowByPKComponent[0],
                        SortSeq,
                        OpSeq,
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
                        EffBegDate,
                        EffEndDate,
                        FVFlag,
                        BaseQtyN,
                        BaseQtyD,
                        CompScrap,
                        ByproductFlag,
                        AuxUnitCode,
                        ChangeRate,
                        AuxBaseQtyN,
                        ProductType,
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
                        Define_37,
                        parentComponentOptRowByRComponentOpt[0],
                        Remark,
                        Ufts};
                this.Rows.Add(rowComponentRow);
                return rowComponentRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentRow FindByOpComponentId(int OpComponentId) {
                return ((ComponentRow)(this.Rows.Find(new object[] {
                            OpComponentId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ComponentDataTable cln = ((ComponentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ComponentDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnBomId = base.Columns["BomId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnOpSeq = base.Columns["OpSeq"];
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
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnFVFlag = base.Columns["FVFlag"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnCompScrap = base.Columns["CompScrap"];
                this.columnByproductFlag = base.Columns["ByproductFlag"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnAuxBaseQtyN = base.Columns["AuxBaseQtyN"];
                this.columnProductType = base.Columns["ProductType"];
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
                this.columnOptionsId = base.Columns["OptionsId"];
                this.columnRemark = base.Columns["Remark"];
                this.columnUfts = base.Columns["Ufts"];
            }
        }
    }
}

#pragma warning restore 1591
