namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    public partial class MOrderDs : global::System.Data.DataSet {
        
        public partial class sfc_workhrnotereasonDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnWorkHrReasonDId = new global::System.Data.DataColumn("WorkHrReasonDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrReasonDId);
                this.columnWorkHrSumId = new global::System.Data.DataColumn("WorkHrSumId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHrSumId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnQualifiedQty = new global::System.Data.DataColumn("QualifiedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedQty);
                this.columnRefusedQty = new global::System.Data.DataColumn("RefusedQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRefusedQty);
                this.columnScrapQty = new global::System.Data.DataColumn("ScrapQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScrapQty);
                this.columnWorkHr = new global::System.Data.DataColumn("WorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkHr);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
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
                this.columnPWorkHr = new global::System.Data.DataColumn("PWorkHr", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPWorkHr);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnWorkHrReasonDId}, true));
                this.columnWorkHrReasonDId.AllowDBNull = false;
                this.columnWorkHrReasonDId.Unique = true;
                this.columnSortSeq.AllowDBNull = false;
                this.columnReasonCode.MaxLength = 10;
                this.columnDefine22.MaxLength = 60;
                this.columnDefine23.MaxLength = 60;
                this.columnDefine24.MaxLength = 60;
                this.columnDefine25.MaxLength = 60;
                this.columnDefine28.MaxLength = 120;
                this.columnDefine29.MaxLength = 120;
                this.columnDefine30.MaxLength = 120;
                this.columnDefine31.MaxLength = 120;
                this.columnDefine32.MaxLength = 120;
                this.columnDefine33.MaxLength = 120;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow Newsfc_workhrnotereasonRow() {
                return ((sfc_workhrnotereasonRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sfc_workhrnotereasonRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sfc_workhrnotereasonRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.sfc_workhrnotereasonRowChangedHandler != null)) {
                    this.sfc_workhrnotereasonRowChangedHandler(this, new sfc_workhrnotereasonRowChangeEvent(((sfc_workhrnotereasonRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.sfc_workhrnotereasonRowChangingHandler != null)) {
                    this.sfc_workhrnotereasonRowChangingHandler(this, new sfc_workhrnotereasonRowChangeEvent(((sfc_workhrnotereasonRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.sfc_workhrnotereasonRowDeletedHandler != null)) {
                    this.sfc_workhrnotereasonRowDeletedHandler(this, new sfc_workhrnotereasonRowChangeEvent(((sfc_workhrnotereasonRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.sfc_workhrnotereasonRowDeletingHandler != null)) {
                    this.sfc_workhrnotereasonRowDeletingHandler(this, new sfc_workhrnotereasonRowChangeEvent(((sfc_workhrnotereasonRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removesfc_workhrnotereasonRow(sfc_workhrnotereasonRow row) {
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
                attribute2.FixedValue = "sfc_workhrnotereasonDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1); for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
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
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class sfc_workhrnotesumDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnWorkHrSumId;
            
            private global::System.Data.DataColumn columnWorkHrId;
            
            private global::System.Data.DataColumn columnSortSeq;
            
            private global::System.Data.DataColumn columnMoRoutingDId;
            
            private global::System.Data.DataColumn columnQualifiedQty;
            
            private global::System.Data.DataColumn columnRefusedQty;
            
            private global::System.Data.DataColumn columnScrapQty;
            
            private global::System.Data.DataColumn columnWorkHr;
            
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
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            private global::System.Data.DataColumn columnPerWorkHr;
            
            private global::System.Data.DataColumn columnRemark;
            
            private global::System.Data.DataColumn columnPWorkHr;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumDataTable() {
                this.TableName = "sfc_workhrnotesum";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_workhrnotesumDataTable(global::System.Data.DataTable table) {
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
            protected sfc_workhrnotesumDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrSumIdColumn {
                get {
                    return this.columnWorkHrSumId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrIdColumn {
                get {
                    return this.columnWorkHrId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SortSeqColumn {
                get {
                    return this.columnSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoRoutingDIdColumn {
                get {
                    return this.columnMoRoutingDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QualifiedQtyColumn {
                get {
                    return this.columnQualifiedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RefusedQtyColumn {
                get {
                    return this.columnRefusedQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScrapQtyColumn {
                get {
                    return this.columnScrapQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkHrColumn {
                get {
                    return this.columnWorkHr;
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
            public global::System.Data.DataColumn PerWorkHrColumn {
                get {
                    return this.columnPerWorkHr;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PWorkHrColumn {
                get {
                    return this.columnPWorkHr;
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
            public sfc_workhrnotesumRow this[int index] {
                get {
                    return ((sfc_workhrnotesumRow)(this.Rows[index]));
                }
            }
            
            public event sfc_workhrnotesumRowChangeEventHandler sfc_workhrnotesumRowChanging;
            
            public event sfc_workhrnotesumRowChangeEventHandler sfc_workhrnotesumRowChanged;
            
            public event sfc_workhrnotesumRowChangeEventHandler sfc_workhrnotesumRowDeleting;
            
            public event sfc_workhrnotesumRowChangeEventHandler sfc_workhrnotesumRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addsfc_workhrnotesumRow(sfc_workhrnotesumRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumRow Addsfc_workhrnotesumRow(int WorkHrSumId, sfc_workhrnoteRow parentsfc_workhrnoteRowBysfc_workhrnote_sfc_workhrnotesum, int SortSeq, 
                        int MoRoutingDId, decimal QualifiedQty, decimal RefusedQty, decimal ScrapQty, 
                        decimal WorkHr, string Define22, string Define23, string Define24, string Define25, 
                        double Define26, double Define27, string Define28, string Define29, string Define30, 
                        string Define31, string Define32, string Define33, int Define34, int Define35, 
                        System.DateTime Define36, System.DateTime Define37, string AuxUnitCode, decimal ChangeRate, 
                        decimal PerWorkHr, string Remark, decimal PWorkHr) {
                sfc_workhrnotesumRow rowsfc_workhrnotesumRow = ((sfc_workhrnotesumRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        WorkHrSumId,
                        null,
                        SortSeq,
                        MoRoutingDId,
                        QualifiedQty,
                        RefusedQty,
                        ScrapQty,
                        WorkHr,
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
                        AuxUnitCode,
                        ChangeRate,
                        PerWorkHr,
                        Remark,
                        PWorkHr};
                if ((parentsfc_workhrnoteRowBysfc_workhrnote_sfc_workhrnotesum != null)) {
                    columnValuesArray[1] = parentsfc_workhrnoteRowBysfc_workhrnote_sfc_workhrnotesum[0];
                }
                rowsfc_workhrnotesumRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowsfc_workhrnotesumRow);
                return rowsfc_workhrnotesumRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotesumRow FindByWorkHrSumId(int WorkHrSumId) {
                return ((sfc_workhrnotesumRow)(this.Rows.Find(new object[] {
                            WorkHrSumId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sfc_workhrnotesumDataTable cln = ((sfc_workhrnotesumDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sfc_workhrnotesumDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnWorkHrSumId = base.Columns["WorkHrSumId"];
                this.columnWorkHrId = base.Columns["WorkHrId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnMoRoutingDId = base.Columns["MoRoutingDId"];
                this.columnQualifiedQty = base.Columns["QualifiedQty"];
                this.columnRefusedQty = base.Columns["RefusedQty"];
                this.columnScrapQty = base.Columns["ScrapQty"];
                this.columnWorkHr = base.Columns["WorkHr"];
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
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnPerWorkHr = base.Columns["PerWorkHr"];
                this.columnRemark = base.Columns["Remark"];
                this.columnPWorkHr = base.Columns["PWorkHr"];
            }
        }
    }
}

#pragma warning restore 1591
