#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class mom_orderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_orderRowDeletedHandler != null)) {
                    this.mom_orderRowDeletedHandler(this, new mom_orderRowChangeEvent(((mom_orderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_orderRowDeletingHandler != null)) {
                    this.mom_orderRowDeletingHandler(this, new mom_orderRowChangeEvent(((mom_orderRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_orderRow(mom_orderRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDs ds = new MOrderDs();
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
                attribute2.FixedValue = "mom_orderDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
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
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class mom_orderdetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnMoClass;
            
            private global::System.Data.DataColumn columnMoTypeId;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnMrpQty;
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnAuxQty;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            private global::System.Data.DataColumn columnMoLotCode;
            
            private global::System.Data.DataColumn columnWhCode;

            private global::System.Data.DataColumn columnMDeptCode;

            private global::System.Data.DataColumn columnSoType;

            private global::System.Data.DataColumn columnSoDId;

            private global::System.Data.DataColumn columnSoCode;

            private global::System.Data.DataColumn columnSoSeq;

            private global::System.Data.DataColumn columnDeclaredQty;

            private global::System.Data.DataColumn columnQualifiedInQty;

            private global::System.Data.DataColumn columnStatus;

            private global::System.Data.DataColumn columnOrgStatus;

            private global::System.Data.DataColumn columnBomId;

            private global::System.Data.DataColumn columnRoutingId;

            private global::System.Data.DataColumn columnCustBomId;

            private global::System.Data.DataColumn columnDemandId;

            private global::System.Data.DataColumn columnPlanCode;

            private global::System.Data.DataColumn columnPartId;

            private global::System.Data.DataColumn columnInvCode;

            private global::System.Data.DataColumn columnFree1;

            private global::System.Data.DataColumn columnFree2;

            private global::System.Data.DataColumn columnFree3;

            private global::System.Data.DataColumn columnFree4;

            private global::System.Data.DataColumn columnFree5;

            private global::System.Data.DataColumn columnFree6;

            private global::System.Data.DataColumn columnFree7;

            private global::System.Data.DataColumn columnFree8;

            private global::System.Data.DataColumn columnFree9;

            private global::System.Data.DataColumn columnFree10;

            private global::System.Data.DataColumn columnSfcFlag;

            private global::System.Data.DataColumn columnCrpFlag;

            private global::System.Data.DataColumn columnQcFlag;

            private global::System.Data.DataColumn columnRelsDate;

            private global::System.Data.DataColumn columnRelsUser;

            private global::System.Data.DataColumn columnCloseDate;

            private global::System.Data.DataColumn columnOrgClsDate;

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

            private global::System.Data.DataColumn columnLeadTime;

            private global::System.Data.DataColumn columnOpScheduleType;

            private global::System.Data.DataColumn columnOrdFlag;

            private global::System.Data.DataColumn columnWIPType;

            private global::System.Data.DataColumn columnSupplyWhCode;
            
            private global::System.Data.DataColumn columnReasonCode;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailDataTable() {
                this.TableName = "mom_orderdetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_orderdetailDataTable(global::System.Data.DataTable table) {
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
            protected mom_orderdetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoClassColumn {
                get {
                    return this.columnMoClass;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoTypeIdColumn {
                get {
                    return this.columnMoTypeId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MrpQtyColumn {
                get {
                    return this.columnMrpQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxUnitCodeColumn {
                get {
                    return this.columnAuxUnitCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChangeRateColumn {
                get {
                    return this.columnChangeRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoLotCodeColumn {
                get {
                    return this.columnMoLotCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhCodeColumn {
                get {
                    return this.columnWhCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MDeptCodeColumn {
                get {
                    return this.columnMDeptCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoTypeColumn {
                get {
                    return this.columnSoType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoDIdColumn {
                get {
                    return this.columnSoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoCodeColumn {
                get {
                    return this.columnSoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoSeqColumn {
                get {
                    return this.columnSoSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeclaredQtyColumn {
                get {
                    return this.columnDeclaredQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedInQtyColumn {
                get {
                    return this.columnQualifiedInQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgStatusColumn {
                get {
                    return this.columnOrgStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BomIdColumn {
                get {
                    return this.columnBomId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RoutingIdColumn {
                get {
                    return this.columnRoutingId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustBomIdColumn {
                get {
                    return this.columnCustBomId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DemandIdColumn {
                get {
                    return this.columnDemandId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanCodeColumn {
                get {
                    return this.columnPlanCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartIdColumn {
                get {
                    return this.columnPartId;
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
            public global::System.Data.DataColumn SfcFlagColumn {
                get {
                    return this.columnSfcFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CrpFlagColumn {
                get {
                    return this.columnCrpFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcFlagColumn {
                get {
                    return this.columnQcFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsDateColumn {
                get {
                    return this.columnRelsDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsUserColumn {
                get {
                    return this.columnRelsUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseDateColumn {
                get {
                    return this.columnCloseDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgClsDateColumn {
                get {
                    return this.columnOrgClsDate;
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
            public global::System.Data.DataColumn LeadTimeColumn {
                get {
                    return this.columnLeadTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpScheduleTypeColumn {
                get {
                    return this.columnOpScheduleType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrdFlagColumn {
                get {
                    return this.columnOrdFlag;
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow this[int index] {
                get {
                    return ((mom_orderdetailRow)(this.Rows[index]));
                }
            }
            
            public event mom_orderdetailRowChangeEventHandler mom_orderdetailRowChanging;

            public event mom_orderdetailRowChangeEventHandler mom_orderdetailRowChanged;
            
            public event mom_orderdetailRowChangeEventHandler mom_orderdetailRowDeleting;

            public event mom_orderdetailRowChangeEventHandler mom_orderdetailRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_orderdetailRow(mom_orderdetailRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow Addmom_orderdetailRow(int MoDId, mom_orderRow parentmom_orderRowBymom_ordermom_orderdetail, int SortSeq, byte MoClass, int MoTypeId, decimal Qty, decimal MrpQty, string AuxUnitCode, decimal AuxQty, decimal ChangeRate, string MoLotCode, string WhCode, string MDeptCode, byte SoType, int SoDId, string SoCode, int SoSeq, decimal DeclaredQty, decimal QualifiedInQty, byte Status, byte OrgStatus, int BomId, int RoutingId, int CustBomId, int DemandId, string PlanCode, int PartId, string InvCode, string Free1, string Free2, string Free3, string Free4, string Free5, string Free6, string Free7, string Free8, string Free9, string Free10, bool SfcFlag, bool CrpFlag, bool QcFlag, System.DateTime RelsDate, string RelsUser, System.DateTime CloseDate, System.DateTime OrgClsDate, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, int LeadTime, byte OpScheduleType, bool OrdFlag, byte WIPType, string SupplyWhCode, string ReasonCode) {
                mom_orderdetailRow rowmom_orderdetailRow = ((mom_orderdetailRow)(this.NewRow()));
                rowmom_orderdetailRow.ItemArray = new object[] {
                        MoDId,
                        ((parentmom_orderRowBymom_ordermom_orderdetail == null) ? null : parentmom_orderRowBymom_ordermom_orderdetail[0]),
                        SortSeq,
                        MoClass,
                        MoTypeId,
                        Qty,
                        MrpQty,
                        AuxUnitCode,
                        AuxQty,
                        ChangeRate,
                        MoLotCode,
                        WhCode,
                        MDeptCode,
                        SoType,
                        SoDId,
                        SoCode,
                        SoSeq,
                        DeclaredQty,
                        QualifiedInQty,
                        Status,
                        OrgStatus,
                        BomId,
                        RoutingId,
                        CustBomId,
                        DemandId,
                        PlanCode,
                        PartId,
                        InvCode,
                        Free1,
                        Free2,
                        Free3,
                        Free4,
                        Free5,
                        Free6,
                        Free7,
                        Free8,
                        Free9,
                        Free10,
                        SfcFlag,
                        CrpFlag,
                        QcFlag,
                        RelsDate,
                        RelsUser,
                        CloseDate,
                        OrgClsDate,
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
                        Define37,
                        LeadTime,
                        OpScheduleType,
                        OrdFlag,
                        WIPType,
                        SupplyWhCode,
                        ReasonCode};
                this.Rows.Add(rowmom_orderdetailRow);
                return rowmom_orderdetailRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow FindByMoDId(int MoDId) {
                return ((mom_orderdetailRow)(this.Rows.Find(new object[] {
                            MoDId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_orderdetailDataTable cln = ((mom_orderdetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_orderdetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoDId = base.Columns["MoDId"];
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
                this.columnSfcFlag = base.Columns["SfcFlag"];
                this.columnCrpFlag = base.Columns["CrpFlag"];
                this.columnQcFlag = base.Columns["QcFlag"];
                this.columnRelsDate = base.Columns["RelsDate"];
                this.columnRelsUser = base.Columns["RelsUser"];
                this.columnCloseDate = base.Columns["CloseDate"];
                this.columnOrgClsDate = base.Columns["OrgClsDate"];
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
                this.columnOpScheduleType = base.Columns["OpScheduleType"];
                this.columnOrdFlag = base.Columns["OrdFlag"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnSupplyWhCode = base.Columns["SupplyWhCode"];
                this.columnReasonCode = base.Columns["ReasonCode"];
            }
        }
    }
}

#pragma warning restore 1591
