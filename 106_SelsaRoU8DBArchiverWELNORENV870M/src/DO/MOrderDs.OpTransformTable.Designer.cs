using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.CodeDom.Compiler;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class mom_moallocatesubDataTable : DataTable, System.Collections.IEnumerable {
            [DebuggerNonUserCodeAttribute()]
            public static System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(System.Xml.Schema.XmlSchemaSet xs) {
                System.Xml.Schema.XmlSchemaComplexType type = new System.Xml.Schema.XmlSchemaComplexType();
                System.Xml.Schema.XmlSchemaSequence sequence = new System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
                System.Xml.Schema.XmlSchemaAny any1 = new System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                System.Xml.Schema.XmlSchemaAny any2 = new System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                System.Xml.Schema.XmlSchemaAttribute attribute1 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                System.Xml.Schema.XmlSchemaAttribute attribute2 = new System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "mom_moallocatesubDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    System.IO.MemoryStream s1 = new System.IO.MemoryStream();
                    System.IO.MemoryStream s2 = new System.IO.MemoryStream();
                    try {
                        System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((System.Xml.Schema.XmlSchema)(schemas.Current));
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
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_optransformDataTable : DataTable, System.Collections.IEnumerable {
            
            private DataColumn columnTransformId;

            private DataColumn columnDocCode;

            private DataColumn columnDocDate;

            private DataColumn columnMoId;

            private DataColumn columnMoDId;

            private DataColumn columnMoRoutingId;

            private DataColumn columnMoRoutingDId;

            private DataColumn columnTransformType;

            private DataColumn columnOpStatus;

            private DataColumn columnTransOutQty;

            private DataColumn columnInMoRoutingDId;

            private DataColumn columnQualifiedQty;

            private DataColumn columnScrapQty;

            private DataColumn columnRefusedQty;

            private DataColumn columnDeclareQty;

            private DataColumn columnMachiningQty;

            private DataColumn columnDeclaredQty;

            private DataColumn columnRemark;

            private DataColumn columnCreateDate;

            private DataColumn columnCreateUser;

            private DataColumn columnModifyDate;

            private DataColumn columnModifyUser;

            private DataColumn columnUpdCount;

            private DataColumn columnDefine1;

            private DataColumn columnDefine2;

            private DataColumn columnDefine3;

            private DataColumn columnDefine4;

            private DataColumn columnDefine5;

            private DataColumn columnDefine6;

            private DataColumn columnDefine7;

            private DataColumn columnDefine8;

            private DataColumn columnDefine9;

            private DataColumn columnDefine10;

            private DataColumn columnDefine11;

            private DataColumn columnDefine12;

            private DataColumn columnDefine13;

            private DataColumn columnDefine14;

            private DataColumn columnDefine15;

            private DataColumn columnDefine16;

            private DataColumn columnQcFlag;

            private DataColumn columnOutQcFlag;

            private DataColumn columnVTid;

            private DataColumn columnInAuxUnitCode;

            private DataColumn columnInChangeRate;

            private DataColumn columnReasonCode;

            private DataColumn columnQualifiedReasonCode;

            private DataColumn columnRefusedReasonCode;

            private DataColumn columnScrapReasonCode;

            private DataColumn columnQcType;

            private DataColumn columnCheckId;

            private DataColumn columnWorkHrId;

            private DataColumn columnStatus;

            private DataColumn columnBFedFlag;
            
            [DebuggerNonUserCodeAttribute()]
            public sfc_optransformDataTable() {
                this.TableName = "sfc_optransform";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [DebuggerNonUserCodeAttribute()]
            internal sfc_optransformDataTable(DataTable table) {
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
            
            [DebuggerNonUserCodeAttribute()]
            protected sfc_optransformDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn TransformIdColumn {
                get {
                    return this.columnTransformId;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn DocCodeColumn {
                get {
                    return this.columnDocCode;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn DocDateColumn {
                get {
                    return this.columnDocDate;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn MoRoutingIdColumn {
                get {
                    return this.columnMoRoutingId;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn TransformTypeColumn {
                get {
                    return this.columnTransformType;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn OpStatusColumn {
                get {
                    return this.columnOpStatus;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn TransOutQtyColumn {
                get {
                    return this.columnTransOutQty;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn InMoRoutingDIdColumn {
                get {
                    return this.columnInMoRoutingDId;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn QualifiedQtyColumn {
                get {
                    return this.columnQualifiedQty;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn DeclareQtyColumn {
                get {
                    return this.columnDeclareQty;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn MachiningQtyColumn {
                get {
                    return this.columnMachiningQty;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn DeclaredQtyColumn {
                get {
                    return this.columnDeclaredQty;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn CreateDateColumn {
                get {
                    return this.columnCreateDate;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn CreateUserColumn {
                get {
                    return this.columnCreateUser;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn ModifyDateColumn {
                get {
                    return this.columnModifyDate;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn ModifyUserColumn {
                get {
                    return this.columnModifyUser;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn UpdCountColumn {
                get {
                    return this.columnUpdCount;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define1Column {
                get {
                    return this.columnDefine1;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define2Column {
                get {
                    return this.columnDefine2;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define3Column {
                get {
                    return this.columnDefine3;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define4Column {
                get {
                    return this.columnDefine4;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define5Column {
                get {
                    return this.columnDefine5;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define6Column {
                get {
                    return this.columnDefine6;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define7Column {
                get {
                    return this.columnDefine7;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define8Column {
                get {
                    return this.columnDefine8;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define9Column {
                get {
                    return this.columnDefine9;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define10Column {
                get {
                    return this.columnDefine10;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define11Column {
                get {
                    return this.columnDefine11;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define12Column {
                get {
                    return this.columnDefine12;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define13Column {
                get {
                    return this.columnDefine13;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define14Column {
                get {
                    return this.columnDefine14;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define15Column {
                get {
                    return this.columnDefine15;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn Define16Column {
                get {
                    return this.columnDefine16;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn QcFlagColumn {
                get {
                    return this.columnQcFlag;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn OutQcFlagColumn {
                get {
                    return this.columnOutQcFlag;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn VTidColumn {
                get {
                    return this.columnVTid;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn InAuxUnitCodeColumn {
                get {
                    return this.columnInAuxUnitCode;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn InChangeRateColumn {
                get {
                    return this.columnInChangeRate;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn QualifiedReasonCodeColumn {
                get {
                    return this.columnQualifiedReasonCode;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn RefusedReasonCodeColumn {
                get {
                    return this.columnRefusedReasonCode;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn ScrapReasonCodeColumn {
                get {
                    return this.columnScrapReasonCode;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn QcTypeColumn {
                get {
                    return this.columnQcType;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn CheckIdColumn {
                get {
                    return this.columnCheckId;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn WorkHrIdColumn {
                get {
                    return this.columnWorkHrId;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public DataColumn BFedFlagColumn {
                get {
                    return this.columnBFedFlag;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [DebuggerNonUserCodeAttribute()]
            public sfc_optransformRow this[int index] {
                get {
                    return ((sfc_optransformRow)(this.Rows[index]));
                }
            }
            
            public event sfc_optransformRowChangeEventHandler sfc_optransformRowChanging;

            public event sfc_optransformRowChangeEventHandler sfc_optransformRowChanged;

            public event sfc_optransformRowChangeEventHandler sfc_optransformRowDeleting;

            public event sfc_optransformRowChangeEventHandler sfc_optransformRowDeleted;
            
            [DebuggerNonUserCodeAttribute()]
            public void Addsfc_optransformRow(sfc_optransformRow row) {
                this.Rows.Add(row);
            }
            
            [DebuggerNonUserCodeAttribute()]
            public sfc_optransformRow Addsfc_optransformRow(int TransformId, string DocCode, System.DateTime DocDate, mom_orderRow parentmom_orderRowBymom_ordersfc_optransform, int MoDId, int MoRoutingId, int MoRoutingDId, byte TransformType, short OpStatus, decimal TransOutQty, int InMoRoutingDId, decimal QualifiedQty, decimal ScrapQty, decimal RefusedQty, decimal DeclareQty, decimal MachiningQty, decimal DeclaredQty, string Remark, System.DateTime CreateDate, string CreateUser, System.DateTime ModifyDate, string ModifyUser, int UpdCount, string Define1, string Define2, string Define3, System.DateTime Define4, int Define5, System.DateTime Define6, double Define7, string Define8, string Define9, string Define10, string Define11, string Define12, string Define13, string Define14, int Define15, double Define16, bool QcFlag, bool OutQcFlag, int VTid, string InAuxUnitCode, decimal InChangeRate, string ReasonCode, string QualifiedReasonCode, string RefusedReasonCode, string ScrapReasonCode, byte QcType, int CheckId, int WorkHrId, byte Status, bool BFedFlag) {
                sfc_optransformRow rowsfc_optransformRow = ((sfc_optransformRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        TransformId,
                        DocCode,
                        DocDate,
                        null,
                        MoDId,
                        MoRoutingId,
                        MoRoutingDId,
                        TransformType,
                        OpStatus,
                        TransOutQty,
                        InMoRoutingDId,
                        QualifiedQty,
                        ScrapQty,
                        RefusedQty,
                        DeclareQty,
                        MachiningQty,
                        DeclaredQty,
                        Remark,
                        CreateDate,
                        CreateUser,
                        ModifyDate,
                        ModifyUser,
                        UpdCount,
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
                        QcFlag,
                        OutQcFlag,
                        VTid,
                        InAuxUnitCode,
                        InChangeRate,
                        ReasonCode,
                        QualifiedReasonCode,
                        RefusedReasonCode,
                        ScrapReasonCode,
                        QcType,
                        CheckId,
                        WorkHrId,
                        Status,
                        BFedFlag};
                if ((parentmom_orderRowBymom_ordersfc_optransform != null)) {
                    columnValuesArray[3] = parentmom_orderRowBymom_ordersfc_optransform[0];
                }
                rowsfc_optransformRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowsfc_optransformRow);
                return rowsfc_optransformRow;
            }
            
            [DebuggerNonUserCodeAttribute()]
            public sfc_optransformRow FindByTransformId(int TransformId) {
                return ((sfc_optransformRow)(this.Rows.Find(new object[] {
                            TransformId})));
            }
            
            [DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                sfc_optransformDataTable cln = ((sfc_optransformDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new sfc_optransformDataTable();
            }
            
            [DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTransformId = base.Columns["TransformId"];
                this.columnDocCode = base.Columns["DocCode"];
                this.columnDocDate = base.Columns["DocDate"];
                this.columnMoId = base.Columns["MoId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnMoRoutingId = base.Columns["MoRoutingId"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnTransformType = base.Columns["TransformType"];
                this.columnOpStatus = base.Columns["OpStatus"];
                this.columnTransOutQty = base.Columns["TransOutQty"];
                this.columnInMoRoutingDId = base.Columns["InMoRoutingDId"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnDeclareQty = base.Columns["DeclareQty"];
                this.columnMachiningQty = base.Columns["MachiningQty"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnRemark = base.Columns["Remark"];
                this.columnCreateDate = base.Columns["CreateDate"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnModifyDate = base.Columns["ModifyDate"];
                this.columnModifyUser = base.Columns["ModifyUser"];
                this.columnUpdCount = base.Columns["UpdCount"];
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
                this.columnQcFlag = base.Columns["QcFlag"];
                this.columnOutQcFlag = base.Columns["OutQcFlag"];
                this.columnVTid = base.Columns["VTid"];
                this.columnInAuxUnitCode = base.Columns["InAuxUnitCode"];
                this.columnInChangeRate = base.Columns["InChangeRate"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnQualifiedReasonCode = base.Columns["QualifiedReasonCode"];
                this.columnRefusedReasonCode = base.Columns["RefusedReasonCode"];
                this.columnScrapReasonCode = base.Columns["ScrapReasonCode"];
                this.columnQcType = base.Columns["QcType"];
                this.columnCheckId = base.Columns["CheckId"];
                this.columnWorkHrId = base.Columns["WorkHrId"];
                this.columnStatus = base.Columns["Status"];
                this.columnBFedFlag = base.Columns["BFedFlag"];
            }
        }
    }
}
#pragma warning restore 1591
