#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class mom_orderdetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnMoClass = new global::System.Data.DataColumn("MoClass", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoClass);
                this.columnMoTypeId = new global::System.Data.DataColumn("MoTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoTypeId);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnMrpQty = new global::System.Data.DataColumn("MrpQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMrpQty);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnMoLotCode = new global::System.Data.DataColumn("MoLotCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoLotCode);
                this.columnWhCode = new global::System.Data.DataColumn("WhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnMDeptCode = new global::System.Data.DataColumn("MDeptCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMDeptCode);
                this.columnSoType = new global::System.Data.DataColumn("SoType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoType);
                this.columnSoDId = new global::System.Data.DataColumn("SoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoDId);
                this.columnSoCode = new global::System.Data.DataColumn("SoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoCode);
                this.columnSoSeq = new global::System.Data.DataColumn("SoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoSeq);
                this.columnDeclaredQty = new global::System.Data.DataColumn("DeclaredQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclaredQty);
                this.columnQualifiedInQty = new global::System.Data.DataColumn("QualifiedInQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedInQty);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnOrgStatus = new global::System.Data.DataColumn("OrgStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgStatus);
                this.columnBomId = new global::System.Data.DataColumn("BomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBomId);
                this.columnRoutingId = new global::System.Data.DataColumn("RoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoutingId);
                this.columnCustBomId = new global::System.Data.DataColumn("CustBomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustBomId);
                this.columnDemandId = new global::System.Data.DataColumn("DemandId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandId);
                this.columnPlanCode = new global::System.Data.DataColumn("PlanCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanCode);
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnFree1 = new global::System.Data.DataColumn("Free1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree1);
                this.columnFree2 = new global::System.Data.DataColumn("Free2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree2);
                this.columnFree3 = new global::System.Data.DataColumn("Free3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree3);
                this.columnFree4 = new global::System.Data.DataColumn("Free4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree4);
                this.columnFree5 = new global::System.Data.DataColumn("Free5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree5);
                this.columnFree6 = new global::System.Data.DataColumn("Free6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree6);
                this.columnFree7 = new global::System.Data.DataColumn("Free7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree7);
                this.columnFree8 = new global::System.Data.DataColumn("Free8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree8);
                this.columnFree9 = new global::System.Data.DataColumn("Free9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree9);
                this.columnFree10 = new global::System.Data.DataColumn("Free10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFree10);
                this.columnSfcFlag = new global::System.Data.DataColumn("SfcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSfcFlag);
                this.columnCrpFlag = new global::System.Data.DataColumn("CrpFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrpFlag);
                this.columnQcFlag = new global::System.Data.DataColumn("QcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcFlag);
                this.columnRelsDate = new global::System.Data.DataColumn("RelsDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsDate);
                this.columnRelsUser = new global::System.Data.DataColumn("RelsUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsUser);
                this.columnCloseDate = new global::System.Data.DataColumn("CloseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseDate);
                this.columnOrgClsDate = new global::System.Data.DataColumn("OrgClsDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgClsDate);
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
                this.columnLeadTime = new global::System.Data.DataColumn("LeadTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeadTime);
                this.columnOpScheduleType = new global::System.Data.DataColumn("OpScheduleType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpScheduleType);
                this.columnOrdFlag = new global::System.Data.DataColumn("OrdFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrdFlag);
                this.columnWIPType = new global::System.Data.DataColumn("WIPType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                this.columnSupplyWhCode = new global::System.Data.DataColumn("SupplyWhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplyWhCode);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("databaseKey3", new global::System.Data.DataColumn[] {
                                this.columnMoDId}, true));
                this.columnMoDId.AllowDBNull = false;
                this.columnMoDId.Unique = true;
                this.columnMoId.AllowDBNull = false;
                this.columnSortSeq.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow Newmom_orderdetailRow() {
                return ((mom_orderdetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_orderdetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_orderdetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mom_orderdetailRowChangedHandler != null)) {
                    this.mom_orderdetailRowChangedHandler(this, new mom_orderdetailRowChangeEvent(((mom_orderdetailRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_orderdetailRowChangingHandler != null)) {
                    this.mom_orderdetailRowChangingHandler(this, new mom_orderdetailRowChangeEvent(((mom_orderdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_orderdetailRowDeletedHandler != null)) {
                    this.mom_orderdetailRowDeletedHandler(this, new mom_orderdetailRowChangeEvent(((mom_orderdetailRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_orderdetailRowDeletingHandler != null)) {
                    this.mom_orderdetailRowDeletingHandler(this, new mom_orderdetailRowChangeEvent(((mom_orderdetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_orderdetailRow(mom_orderdetailRow row) {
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
                attribute2.FixedValue = "mom_orderdetailDataTable";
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
        public partial class mom_mormkDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnRemarkId;
            
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnRemark;

            private mom_mormkRowChangeEventHandler mom_mormkRowChangingHandler;
            
            private mom_mormkRowChangeEventHandler mom_mormkRowChangedHandler;
            
            private mom_mormkRowChangeEventHandler mom_mormkRowDeletingHandler;
            
            private mom_mormkRowChangeEventHandler mom_mormkRowDeletedHandler;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_mormkDataTable() {
                this.TableName = "mom_mormk";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_mormkDataTable(global::System.Data.DataTable table) {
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
            protected mom_mormkDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkIdColumn {
                get {
                    return this.columnRemarkId;
                }
            }
            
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
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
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
            public mom_mormkRow this[int index] {
                get {
                    return ((mom_mormkRow)(this.Rows[index]));
                }
            }
            
            public event mom_mormkRowChangeEventHandler mom_mormkRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.mom_mormkRowChangingHandler = ((mom_mormkRowChangeEventHandler)(global::System.Delegate.Combine(this.mom_mormkRowChangingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.mom_mormkRowChangingHandler = ((mom_mormkRowChangeEventHandler)(global::System.Delegate.Remove(this.mom_mormkRowChangingHandler, value)));
                }
            }
            
            public event mom_mormkRowChangeEventHandler mom_mormkRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.mom_mormkRowChangedHandler = ((mom_mormkRowChangeEventHandler)(global::System.Delegate.Combine(this.mom_mormkRowChangedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.mom_mormkRowChangedHandler = ((mom_mormkRowChangeEventHandler)(global::System.Delegate.Remove(this.mom_mormkRowChangedHandler, value)));
                }
            }
            
            public event mom_mormkRowChangeEventHandler mom_mormkRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.mom_mormkRowDeletingHandler = ((mom_mormkRowChangeEventHandler)(global::System.Delegate.Combine(this.mom_mormkRowDeletingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.mom_mormkRowDeletingHandler = ((mom_mormkRowChangeEventHandler)(global::System.Delegate.Remove(this.mom_mormkRowDeletingHandler, value)));
                }
            }
            
            public event mom_mormkRowChangeEventHandler mom_mormkRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.mom_mormkRowDeletedHandler = ((mom_mormkRowChangeEventHandler)(global::System.Delegate.Combine(this.mom_mormkRowDeletedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.mom_mormkRowDeletedHandler = ((mom_mormkRowChangeEventHandler)(global::System.Delegate.Remove(this.mom_mormkRowDeletedHandler, value)));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addmom_mormkRow(mom_mormkRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_mormkRow Addmom_mormkRow(int RemarkId, mom_orderdetailRow parentmom_orderdetailRowBymom_orderdetailmom_mormk, int SortSeq, string Remark) {
                mom_mormkRow rowmom_mormkRow = ((mom_mormkRow)(this.NewRow()));
                global::System.Object[] columnValuesArray = new object[] {
                        RemarkId,
                        null,
                        SortSeq,
                        Remark};
                if ((parentmom_orderdetailRowBymom_orderdetailmom_mormk != null)) {
                    columnValuesArray[1] = parentmom_orderdetailRowBymom_orderdetailmom_mormk[0];
                }
                rowmom_mormkRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowmom_mormkRow);
                return rowmom_mormkRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_mormkRow FindByRemarkId(int RemarkId) {
                return ((mom_mormkRow)(this.Rows.Find(new object[] {
                            RemarkId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                mom_mormkDataTable cln = ((mom_mormkDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new mom_mormkDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnRemarkId = base.Columns["RemarkId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnRemark = base.Columns["Remark"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnRemarkId = new global::System.Data.DataColumn("RemarkId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemarkId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("databaseKey4", new global::System.Data.DataColumn[] {
                                this.columnRemarkId}, true));
                this.columnRemarkId.AllowDBNull = false;
                this.columnRemarkId.Unique = true;
                this.columnMoDId.AllowDBNull = false;
                this.columnSortSeq.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_mormkRow Newmom_mormkRow() {
                return ((mom_mormkRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_mormkRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_mormkRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.mom_mormkRowChangedHandler != null)) {
                    this.mom_mormkRowChangedHandler(this, new mom_mormkRowChangeEvent(((mom_mormkRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_mormkRowChangingHandler != null)) {
                    this.mom_mormkRowChangingHandler(this, new mom_mormkRowChangeEvent(((mom_mormkRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_mormkRowDeletedHandler != null)) {
                    this.mom_mormkRowDeletedHandler(this, new mom_mormkRowChangeEvent(((mom_mormkRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_mormkRowDeletingHandler != null)) {
                    this.mom_mormkRowDeletingHandler(this, new mom_mormkRowChangeEvent(((mom_mormkRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_mormkRow(mom_mormkRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
