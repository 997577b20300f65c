using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    public partial class RemOrderDs : DataSet, IOrderDs {
        
        /// <summary>
        ///表示 MoAllocates 表的类型化表。
        ///</summary>
        public partial class MoAllocatesDataTable : DataTable, IMoAllocatesDataTable, IDataTable, System.Collections.IEnumerable {
            
            [DebuggerNonUserCode()]
            private void InitClass() {
                this.columnAllocateId = new DataColumn("AllocateId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAllocateId);
                this.columnMoDId = new DataColumn("MoDId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnSortSeq = new DataColumn("SortSeq", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnOpSeq = new DataColumn("OpSeq", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnComponentId = new DataColumn("ComponentId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnComponentId);
                this.columnFVFlag = new DataColumn("FVFlag", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnFVFlag);
                this.columnBaseQtyN = new DataColumn("BaseQtyN", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
                this.columnBaseQtyD = new DataColumn("BaseQtyD", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnParentScrap = new DataColumn("ParentScrap", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnParentScrap);
                this.columnCompScrap = new DataColumn("CompScrap", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnCompScrap);
                this.columnQty = new DataColumn("Qty", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnIssQty = new DataColumn("IssQty", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnIssQty);
                this.columnDeclaredQty = new DataColumn("DeclaredQty", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnDeclaredQty);
                this.columnStartDemDate = new DataColumn("StartDemDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnStartDemDate);
                this.columnEndDemDate = new DataColumn("EndDemDate", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnEndDemDate);
                this.columnWhCode = new DataColumn("WhCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnLotNo = new DataColumn("LotNo", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnLotNo);
                this.columnWIPType = new DataColumn("WIPType", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                this.columnIsByproduct = new DataColumn("IsByproduct", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsByproduct);
                this.columnIsQc = new DataColumn("IsQc", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsQc);
                this.columnOffset = new DataColumn("Offset", typeof(short), null, MappingType.Element);
                base.Columns.Add(this.columnOffset);
                this.columnInvCode = new DataColumn("InvCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnFree1 = new DataColumn("Free1", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree1);
                this.columnFree2 = new DataColumn("Free2", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree2);
                this.columnFree3 = new DataColumn("Free3", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree3);
                this.columnFree4 = new DataColumn("Free4", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree4);
                this.columnFree5 = new DataColumn("Free5", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree5);
                this.columnFree6 = new DataColumn("Free6", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree6);
                this.columnFree7 = new DataColumn("Free7", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree7);
                this.columnFree8 = new DataColumn("Free8", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree8);
                this.columnFree9 = new DataColumn("Free9", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree9);
                this.columnFree10 = new DataColumn("Free10", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFree10);
                this.columnDefine22 = new DataColumn("Define22", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new DataColumn("Define23", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new DataColumn("Define24", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new DataColumn("Define25", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                this.columnDefine26 = new DataColumn("Define26", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnDefine26);
                this.columnDefine27 = new DataColumn("Define27", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnDefine27);
                this.columnDefine28 = new DataColumn("Define28", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine28);
                this.columnDefine29 = new DataColumn("Define29", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine29);
                this.columnDefine30 = new DataColumn("Define30", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine30);
                this.columnDefine31 = new DataColumn("Define31", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine31);
                this.columnDefine32 = new DataColumn("Define32", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine32);
                this.columnDefine33 = new DataColumn("Define33", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDefine33);
                this.columnDefine34 = new DataColumn("Define34", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDefine34);
                this.columnDefine35 = new DataColumn("Define35", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDefine35);
                this.columnDefine36 = new DataColumn("Define36", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new DataColumn("Define37", typeof(System.DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnUfts = new DataColumn("Ufts", typeof(byte[]), null, MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnOpComponentId = new DataColumn("OpComponentId", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                this.columnDAllocateSubFlag = new DataColumn("DAllocateSubFlag", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDAllocateSubFlag);
                this.columnAuxUnitCode = new DataColumn("AuxUnitCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new DataColumn("ChangeRate", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnAuxBaseQtyN = new DataColumn("AuxBaseQtyN", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnAuxBaseQtyN);
                this.columnAuxQty = new DataColumn("AuxQty", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                this.columnReplenishQty = new DataColumn("ReplenishQty", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnReplenishQty);
                this.columnRemark = new DataColumn("Remark", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnTransQty = new DataColumn("TransQty", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnTransQty);
                this.columnProductType = new DataColumn("ProductType", typeof(byte), null, MappingType.Element);
                base.Columns.Add(this.columnProductType);
                this.Constraints.Add(new UniqueConstraint("RemOrderDsKey1", new DataColumn[] {
                                this.columnAllocateId}, true));
                this.columnAllocateId.AutoIncrement = true;
                this.columnAllocateId.AutoIncrementStep = -1;
                this.columnAllocateId.AllowDBNull = false;
                this.columnAllocateId.Unique = true;
                this.columnOpSeq.DefaultValue = "0000";
                this.columnComponentId.DefaultValue = 0;
                this.columnFVFlag.DefaultValue = ((byte)(1));
                this.columnBaseQtyN.DefaultValue = 1;
                this.columnBaseQtyD.DefaultValue = 1;
                this.columnParentScrap.DefaultValue = 0;
                this.columnCompScrap.DefaultValue = 0;
                this.columnQty.DefaultValue = 1;
                this.columnIssQty.DefaultValue = 0;
                this.columnDeclaredQty.DefaultValue = 0;
                this.columnWIPType.DefaultValue = ((byte)(3));
                this.columnIsByproduct.DefaultValue = false;
                this.columnIsQc.DefaultValue = false;
                this.columnOffset.DefaultValue = ((short)(0));
                this.columnFree1.DefaultValue = "";
                this.columnFree2.DefaultValue = "";
                this.columnFree3.DefaultValue = "";
                this.columnFree4.DefaultValue = "";
                this.columnFree5.DefaultValue = "";
                this.columnFree6.DefaultValue = "";
                this.columnFree7.DefaultValue = "";
                this.columnFree8.DefaultValue = "";
                this.columnFree9.DefaultValue = "";
                this.columnFree10.DefaultValue = "";
                this.columnUfts.ReadOnly = true;
                this.columnOpComponentId.DefaultValue = 0;
                this.columnReplenishQty.DefaultValue = 0;
                this.columnRemark.MaxLength = 255;
                this.columnProductType.DefaultValue = ((byte)(1));
            }
            
            [DebuggerNonUserCode()]
            public MoAllocatesRow NewMoAllocatesRow() {
                return ((MoAllocatesRow)(this.NewRow()));
            }
            
            [DebuggerNonUserCode()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new MoAllocatesRow(builder);
            }
            
            [DebuggerNonUserCode()]
            protected override System.Type GetRowType() {
                return typeof(MoAllocatesRow);
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MoAllocatesRowChanged != null)) {
                    this.MoAllocatesRowChanged(this, new MoAllocatesRowChangeEvent(((MoAllocatesRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MoAllocatesRowChanging != null)) {
                    this.MoAllocatesRowChanging(this, new MoAllocatesRowChangeEvent(((MoAllocatesRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MoAllocatesRowDeleted != null)) {
                    this.MoAllocatesRowDeleted(this, new MoAllocatesRowChangeEvent(((MoAllocatesRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MoAllocatesRowDeleting != null)) {
                    this.MoAllocatesRowDeleting(this, new MoAllocatesRowChangeEvent(((MoAllocatesRow)(e.Row)), e.Action));
                }
            }
            
            [DebuggerNonUserCode()]
            public void RemoveMoAllocatesRow(MoAllocatesRow row) {
                this.Rows.Remove(row);
            }
            
            [DebuggerNonUserCode()]
            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                XmlSchemaComplexType type = new XmlSchemaComplexType();
                XmlSchemaSequence sequence = new XmlSchemaSequence();
                RemOrderDs ds = new RemOrderDs();
                XmlSchemaAny any1 = new XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                XmlSchemaAny any2 = new XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "MoAllocatesDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    MemoryStream s1 = new MemoryStream();
                    MemoryStream s2 = new MemoryStream();
                    try {
                        XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
            
            System.Data.DataRow[] IDataTable.Select() {
                return base.Select();
            }
            
            System.Data.DataRow[] IDataTable.Select(string filterExpression) {
                return base.Select(filterExpression);
            }
            
            System.Data.DataRow[] IDataTable.Select(string filterExpression, string sort) {
                return base.Select(filterExpression, sort);
            }
            
            System.Data.DataRow[] IDataTable.Select(string filterExpression, string sort, System.Data.DataViewRowState recordStates) {
                return base.Select(filterExpression, sort, recordStates);
            }
        }
        
        /// <summary>
        ///表示 MoAllocateSubs 表的类型化表。
        ///</summary>
        [Serializable()]
        [System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public partial class MoAllocateSubsDataTable : DataTable, IMoAllocateSubsDataTable, IDataTable, System.Collections.IEnumerable {
            
            private DataColumn columnMoallocateSubId;
            
            private DataColumn columnAllocateId;
            
            private DataColumn columnSequence;
            
            private DataColumn columnPartId;
            
            private DataColumn columnFactor;
            
            private DataColumn columnEffBegDate;
            
            private DataColumn columnEffEndDate;
            
            private DataColumn columnReplaceFlag;
            
            private DataColumn columnUfts;
            
            private DataColumn columnDefine22;
            
            private DataColumn columnDefine23;
            
            private DataColumn columnDefine24;
            
            private DataColumn columnDefine25;
            
            private DataColumn columnDefine27;
            
            private DataColumn columnDefine26;
            
            private DataColumn columnDefine28;
            
            private DataColumn columnDefine30;
            
            private DataColumn columnDefine29;
            
            private DataColumn columnDefine31;
            
            private DataColumn columnDefine32;
            
            private DataColumn columnDefine33;
            
            private DataColumn columnDefine34;
            
            private DataColumn columnDefine35;
            
            private DataColumn columnDefine36;
            
            private DataColumn columnDefine37;
            
            IMoAllocateSubsRow IMoAllocateSubsDataTable.this[int index] {
                get {
                    return this[index];
                }
            }
            
            [DebuggerNonUserCode()]
            public MoAllocateSubsDataTable() {
                this.TableName = "MoAllocateSubs";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [DebuggerNonUserCode()]
            internal MoAllocateSubsDataTable(DataTable table) {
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
            
            [DebuggerNonUserCode()]
            protected MoAllocateSubsDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [DebuggerNonUserCode()]
            public DataColumn MoallocateSubIdColumn {
                get {
                    return this.columnMoallocateSubId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn AllocateIdColumn {
                get {
                    return this.columnAllocateId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn SequenceColumn {
                get {
                    return this.columnSequence;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn PartIdColumn {
                get {
                    return this.columnPartId;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn FactorColumn {
                get {
                    return this.columnFactor;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EffBegDateColumn {
                get {
                    return this.columnEffBegDate;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn EffEndDateColumn {
                get {
                    return this.columnEffEndDate;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn ReplaceFlagColumn {
                get {
                    return this.columnReplaceFlag;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define22Column {
                get {
                    return this.columnDefine22;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define23Column {
                get {
                    return this.columnDefine23;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define24Column {
                get {
                    return this.columnDefine24;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define25Column {
                get {
                    return this.columnDefine25;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define27Column {
                get {
                    return this.columnDefine27;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define26Column {
                get {
                    return this.columnDefine26;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define28Column {
                get {
                    return this.columnDefine28;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define30Column {
                get {
                    return this.columnDefine30;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define29Column {
                get {
                    return this.columnDefine29;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define31Column {
                get {
                    return this.columnDefine31;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define32Column {
                get {
                    return this.columnDefine32;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define33Column {
                get {
                    return this.columnDefine33;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define34Column {
                get {
                    return this.columnDefine34;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define35Column {
                get {
                    return this.columnDefine35;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define36Column {
                get {
                    return this.columnDefine36;
                }
            }
            
            [DebuggerNonUserCode()]
            public DataColumn Define37Column {
                get {
                    return this.columnDefine37;
                }
            }
            
            [Browsable(false)]
            [DebuggerNonUserCode()]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [DebuggerNonUserCode()]
            public MoAllocateSubsRow this[int index] {
                get {
                    return ((MoAllocateSubsRow)(this.Rows[index]));
                }
            }
            
            public event MoAllocateSubsRowChangeEventHandler MoAllocateSubsRowChanging;
            
            public event MoAllocateSubsRowChangeEventHandler MoAllocateSubsRowChanged;
            
            public event MoAllocateSubsRowChangeEventHandler MoAllocateSubsRowDeleting;
            
            public event MoAllocateSubsRowChangeEventHandler MoAllocateSubsRowDeleted;
            
            [DebuggerNonUserCode()]
            public void AddMoAllocateSubsRow(MoAllocateSubsRow row) {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCode()]
            public MoAllocateSubsRow AddMoAllocateSubsRow(string MoallocateSubId, MoAllocatesRow parentMoAllocatesRowByMoAllocatesMoallocateSubs, int Sequence, int PartId, decimal Factor, System.DateTime EffBegDate, System.DateTime EffEndDate, bool ReplaceFlag, byte[] Ufts, string Define22, string Define23, string Define24, string Define25, double Define27, double Define26, string Define28, string Define30, string Define29, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37) {
                MoAllocateSubsRow rowMoAllocateSubsRow = ((MoAllocateSubsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MoallocateSubId,
                        null,
                        Sequence,
                        PartId,
                        Factor,
                        EffBegDate,
                        EffEndDate,
                        ReplaceFlag,
                        Ufts,
                        Define22,
                        Define23,
                        Define24,
                        Define25,
                        Define27,
                        Define26,
                        Define28,
                        Define30,
                        Define29,
                        Define31,
                        Define32,
                        Define33,
                        Define34,
                        Define35,
                        Define36,
                        Define37};
                if ((parentMoAllocatesRowByMoAllocatesMoallocateSubs != null)) {
                    columnValuesArray[1] = parentMoAllocatesRowByMoAllocatesMoallocateSubs[0];
                }
                rowMoAllocateSubsRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowMoAllocateSubsRow);
                return rowMoAllocateSubsRow;
            }
            
            [DebuggerNonUserCode()]
            public MoAllocateSubsRow FindByMoallocateSubId(string MoallocateSubId) {
                return ((MoAllocateSubsRow)(this.Rows.Find(new object[] {
                            MoallocateSubId})));
            }
            
            [DebuggerNonUserCode()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [DebuggerNonUserCode()]
            public override DataTable Clone() {
                MoAllocateSubsDataTable cln = ((MoAllocateSubsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCode()]
            protected override DataTable CreateInstance() {
                return new MoAllocateSubsDataTable();
            }
        }
    }
}

#pragma warning restore 1591
