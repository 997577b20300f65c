/*
 * Models routing detail rows as a typed ADO.NET table nested in the PRoutingDs data set, and
 * supplies an XML schema type for the part table. The detail table's 39 columns are created once,
 * in a fixed order, by InitClass, and the positional AddProutingDetailRow depends on that order.
 * When the columns come from elsewhere, through deserialization or Clone, InitVars points the
 * cached column fields at them by name. Rows are made through NewRow, which reaches
 * NewRowFromBuilder and yields the typed row class, and each base row event is passed on as a
 * typed event after the base handlers run.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    public partial class PRoutingDs : global::System.Data.DataSet {
        
        public partial class ProutingPartDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Gives XML serialization a schema type for this table: a sequence of an optional
            /// inline schema followed by one diffgram element, plus two fixed attributes naming the
            /// data set namespace and the table type. Each call also adds the data set's
            /// serializable schema to xs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A fresh data set is built on each call only to read its schema and its
                // Namespace; it is not kept afterwards.
                PRoutingDs ds = new PRoutingDs();
                // Adds the data set's own schema to the caller's set before the table type is
                // built, so the set holds both.
                xs.Add(ds.GetSchemaSerializable());
                // First wildcard: any number of elements, including none, from the XML Schema
                // namespace, so an inline schema may come before the data.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                // Lax processing validates an element when the set has a matching declaration and
                // skips it otherwise.
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Second wildcard: MinOccurs is 1 and MaxOccurs keeps its default of 1, so exactly
                // one diffgram element must follow the optional schema.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Fixed to the namespace of the fresh data set, so a document that declares a
                // different namespace fails validation against this type.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // The fixed value is the enclosing class name, and it tells a reader which typed
                // table the element holds.
                attribute2.FixedValue = "ProutingPartDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }

        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ProutingDetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Key column: auto-incremented, non-null, and the table's primary key (see InitClass).
            /// Each column field caches the table's own column object and is filled by InitClass or
            /// InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnPRoutingDId;
            
            /// <summary>
            /// Required, because AllowDBNull is false. The positional add fills it from index 0 of
            /// the routing header row.
            /// </summary>
            private global::System.Data.DataColumn columnPRoutingId;
            
            private global::System.Data.DataColumn columnOpSeq;
            
            private global::System.Data.DataColumn columnOperationId;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnWcId;
            
            /// <summary>
            /// EffBegDate and EffEndDate are plain DateTime columns, and nothing in this table
            /// compares them.
            /// </summary>
            private global::System.Data.DataColumn columnEffBegDate;
            
            private global::System.Data.DataColumn columnEffEndDate;
            
            private global::System.Data.DataColumn columnSubFlag;
            
            private global::System.Data.DataColumn columnSVendorCode;
            
            private global::System.Data.DataColumn columnRltOptionFlag;
            
            private global::System.Data.DataColumn columnLtPercent;
            
            private global::System.Data.DataColumn columnLastFlag;
            
            private global::System.Data.DataColumn columnRemark;
            
            /// <summary>
            /// Nullable. The positional add fills it from index 0 of the inspection row, or with
            /// DBNull when no inspection row is passed.
            /// </summary>
            private global::System.Data.DataColumn columnPRoutinginspId;
            
            /// <summary>
            /// Binary column, marked ReadOnly in InitClass.
            /// </summary>
            private global::System.Data.DataColumn columnUfts;
            
            /// <summary>
            /// Define22 to Define37 have mixed types: 22 to 25 string, 26 and 27 double, 28 to 33
            /// string, 34 and 35 int, 36 and 37 DateTime. Values passed to the positional add must
            /// convert to these types.
            /// </summary>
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
            
            /// <summary>
            /// For rows made by NewRow, ReportFlag and FeeFlag default to true, while BFFlag and
            /// PlanSubFlag default to false.
            /// </summary>
            private global::System.Data.DataColumn columnReportFlag;
            
            private global::System.Data.DataColumn columnBFFlag;
            
            private global::System.Data.DataColumn columnFeeFlag;
            
            private global::System.Data.DataColumn columnPlanSubFlag;
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            /// <summary>
            /// Stored as decimal, unlike the double-typed Define26 and Define27.
            /// </summary>
            private global::System.Data.DataColumn columnChangeRate;
            
            /// <summary>
            /// Defaults to 0 for rows made by NewRow.
            /// </summary>
            private global::System.Data.DataColumn columnDeliveryDays;
            
            /// <summary>
            /// Sets the name first, then creates all columns and the key between BeginInit and
            /// EndInit, which holds back the table's initialization work until EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailDataTable() {
                this.TableName = "ProutingDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from another table, not its columns or rows, and
            /// does not call InitVars, so the column properties return null until columns are added
            /// and bound. table.DataSet must not be null, because every comparison below reads it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProutingDetailDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source table
                // overrides its data set's value; otherwise this table keeps inheriting them from
                // whatever data set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string names, so two distinct CultureInfo objects
                // for the same culture count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied every time, with no comparison.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Used by binary deserialization. The base constructor rebuilds the columns from info,
            /// and InitVars then binds the cached fields to them; without that call every column
            /// property would return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ProutingDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Each column property returns its cached field. The field is null until InitClass or
            /// InitVars has run, as after the internal copy constructor.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutingDIdColumn {
                get {
                    return this.columnPRoutingDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutingIdColumn {
                get {
                    return this.columnPRoutingId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpSeqColumn {
                get {
                    return this.columnOpSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OperationIdColumn {
                get {
                    return this.columnOperationId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WcIdColumn {
                get {
                    return this.columnWcId;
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
            public global::System.Data.DataColumn SubFlagColumn {
                get {
                    return this.columnSubFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SVendorCodeColumn {
                get {
                    return this.columnSVendorCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RltOptionFlagColumn {
                get {
                    return this.columnRltOptionFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LtPercentColumn {
                get {
                    return this.columnLtPercent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastFlagColumn {
                get {
                    return this.columnLastFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRoutinginspIdColumn {
                get {
                    return this.columnPRoutinginspId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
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
            public global::System.Data.DataColumn ReportFlagColumn {
                get {
                    return this.columnReportFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BFFlagColumn {
                get {
                    return this.columnBFFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeeFlagColumn {
                get {
                    return this.columnFeeFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlanSubFlagColumn {
                get {
                    return this.columnPlanSubFlag;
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
            public global::System.Data.DataColumn DeliveryDaysColumn {
                get {
                    return this.columnDeliveryDays;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted whose deletion has not yet
            /// been accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at index. An index outside 0 to Count-1 throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailRow this[int index] {
                get {
                    return ((ProutingDetailRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The four typed events are raised by the On* overrides below, after the base
            /// DataTable events for the same change.
            /// </summary>
            public event ProutingDetailRowChangeEventHandler ProutingDetailRowChanging;
            
            public event ProutingDetailRowChangeEventHandler ProutingDetailRowChanged;
            
            public event ProutingDetailRowChangeEventHandler ProutingDetailRowDeleting;
            
            public event ProutingDetailRowChangeEventHandler ProutingDetailRowDeleted;
            
            /// <summary>
            /// Adds a row made by NewProutingDetailRow. The add fails if the row already belongs to
            /// a table, or if it breaks the primary key or the non-null rules on PRoutingDId and
            /// PRoutingId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProutingDetailRow(ProutingDetailRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds a row from positional values and adds it to the table. The routing header row
            /// is required: the method reads its index 0, so passing null throws before the row is
            /// built. Index 0 of the routing header row supplies PRoutingId, and index 0 of the
            /// inspection row supplies PRoutinginspId; a null inspection row leaves it DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailRow AddProutingDetailRow(ProutingRow parentProutingRowByProutingProutingDetail, string OpSeq, int OperationId, string Description, int WcId, System.DateTime EffBegDate, System.DateTime EffEndDate, bool SubFlag, string SVendorCode, bool RltOptionFlag, int LtPercent, bool LastFlag, string Remark, ProutingDInspRow parentProutingDInspRowByProutingDetailProutingDInsp, byte[] Ufts, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, bool ReportFlag, bool BFFlag, bool FeeFlag, bool PlanSubFlag, string AuxUnitCode, decimal ChangeRate, int DeliveryDays) {
                // NewRow routes through NewRowFromBuilder, so this cast holds. The new row already
                // carries the column defaults and the next auto-increment key.
                ProutingDetailRow rowProutingDetailRow = ((ProutingDetailRow)(this.NewRow()));
                // Values are positional and must follow InitClass's column order. The ItemArray
                // setter skips the leading null, so PRoutingDId keeps the auto-increment value the
                // new row already received.
                object[] columnValuesArray = new object[] {
                        null,
                        parentProutingRowByProutingProutingDetail[0],
                        OpSeq,
                        OperationId,
                        Description,
                        WcId,
                        EffBegDate,
                        EffEndDate,
                        SubFlag,
                        SVendorCode,
                        RltOptionFlag,
                        LtPercent,
                        LastFlag,
                        Remark,
                        ((parentProutingDInspRowByProutingDetailProutingDInsp != null) ? parentProutingDInspRowByProutingDetailProutingDInsp[0] : global::System.Convert.DBNull),
                        Ufts,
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
                        ReportFlag,
                        BFFlag,
                        FeeFlag,
                        PlanSubFlag,
                        AuxUnitCode,
                        ChangeRate,
                        DeliveryDays};
                // Each value is converted to its column's type here, so a value that cannot be
                // converted throws before the row is added.
                rowProutingDetailRow.ItemArray = columnValuesArray;
                // Adding enforces the primary key and the non-null PRoutingId, so a header row
                // whose index 0 is DBNull makes this add throw.
                this.Rows.Add(rowProutingDetailRow);
                return rowProutingDetailRow;
            }
            
            /// <summary>
            /// Looks up by the primary key set in InitClass and returns null when no row has that
            /// key. Example: after three positional adds to a fresh table, keys 0, 1 and 2 exist,
            /// so FindByPRoutingDId(3) returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailRow FindByPRoutingDId(int PRoutingDId) {
                return ((ProutingDetailRow)(this.Rows.Find(new object[] {
                            PRoutingDId})));
            }
            
            /// <summary>
            /// Enumerates Rows, so items come back as objects that the caller must cast to
            /// ProutingDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema into a new instance obtained from CreateInstance.
            /// InitVars then binds that copy's column fields, which would otherwise stay null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProutingDetailDataTable cln = ((ProutingDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets base operations such as Clone create this typed table instead of a plain
            /// DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProutingDetailDataTable();
            }
            
            /// <summary>
            /// Binds each cached field to the column of the same name, and a name missing from
            /// Columns leaves its field null. It is called when the columns were built by another
            /// route, such as deserialization or Clone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPRoutingDId = base.Columns["PRoutingDId"];
                this.columnPRoutingId = base.Columns["PRoutingId"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnOperationId = base.Columns["OperationId"];
                this.columnDescription = base.Columns["Description"];
                this.columnWcId = base.Columns["WcId"];
                this.columnEffBegDate = base.Columns["EffBegDate"];
                this.columnEffEndDate = base.Columns["EffEndDate"];
                this.columnSubFlag = base.Columns["SubFlag"];
                this.columnSVendorCode = base.Columns["SVendorCode"];
                this.columnRltOptionFlag = base.Columns["RltOptionFlag"];
                this.columnLtPercent = base.Columns["LtPercent"];
                this.columnLastFlag = base.Columns["LastFlag"];
                this.columnRemark = base.Columns["Remark"];
                this.columnPRoutinginspId = base.Columns["PRoutinginspId"];
                this.columnUfts = base.Columns["Ufts"];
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
                this.columnReportFlag = base.Columns["ReportFlag"];
                this.columnBFFlag = base.Columns["BFFlag"];
                this.columnFeeFlag = base.Columns["FeeFlag"];
                this.columnPlanSubFlag = base.Columns["PlanSubFlag"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnDeliveryDays = base.Columns["DeliveryDays"];
            }
            
            /// <summary>
            /// Creates the columns in the order the positional add expects, then adds the key and
            /// the per-column rules. The public constructor calls it between BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The order of these additions fixes each column's index, so inserting or moving a
                // column shifts every later value in the positional add.
                this.columnPRoutingDId = new global::System.Data.DataColumn("PRoutingDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingDId);
                this.columnPRoutingId = new global::System.Data.DataColumn("PRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutingId);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnOperationId = new global::System.Data.DataColumn("OperationId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOperationId);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnWcId = new global::System.Data.DataColumn("WcId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcId);
                this.columnEffBegDate = new global::System.Data.DataColumn("EffBegDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffBegDate);
                this.columnEffEndDate = new global::System.Data.DataColumn("EffEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEffEndDate);
                this.columnSubFlag = new global::System.Data.DataColumn("SubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubFlag);
                this.columnSVendorCode = new global::System.Data.DataColumn("SVendorCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSVendorCode);
                this.columnRltOptionFlag = new global::System.Data.DataColumn("RltOptionFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRltOptionFlag);
                this.columnLtPercent = new global::System.Data.DataColumn("LtPercent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLtPercent);
                this.columnLastFlag = new global::System.Data.DataColumn("LastFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastFlag);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnPRoutinginspId = new global::System.Data.DataColumn("PRoutinginspId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRoutinginspId);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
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
                this.columnReportFlag = new global::System.Data.DataColumn("ReportFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportFlag);
                this.columnBFFlag = new global::System.Data.DataColumn("BFFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBFFlag);
                this.columnFeeFlag = new global::System.Data.DataColumn("FeeFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeeFlag);
                this.columnPlanSubFlag = new global::System.Data.DataColumn("PlanSubFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlanSubFlag);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnDeliveryDays = new global::System.Data.DataColumn("DeliveryDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeliveryDays);
                // A unique constraint with isPrimaryKey set to true also becomes the table's
                // PrimaryKey, which Rows.Find in FindByPRoutingDId requires.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("PRoutingDsKey3", new global::System.Data.DataColumn[] {
                                this.columnPRoutingDId}, true));
                // AutoIncrement uses the default seed of 0 and step of 1, so successive new rows
                // get keys 0, 1, 2 and so on.
                this.columnPRoutingDId.AutoIncrement = true;
                this.columnPRoutingDId.AllowDBNull = false;
                this.columnPRoutingDId.Unique = true;
                // Only the two id columns reject DBNull; every other column accepts it.
                this.columnPRoutingId.AllowDBNull = false;
                // A row from NewProutingDetailRow starts with these defaults before the caller
                // sets any values.
                this.columnSubFlag.DefaultValue = false;
                this.columnRltOptionFlag.DefaultValue = false;
                this.columnLastFlag.DefaultValue = false;
                // A read-only column cannot be changed once its row has been added to the table.
                this.columnUfts.ReadOnly = true;
                this.columnReportFlag.DefaultValue = true;
                this.columnBFFlag.DefaultValue = false;
                this.columnFeeFlag.DefaultValue = true;
                this.columnPlanSubFlag.DefaultValue = false;
                this.columnDeliveryDays.DefaultValue = 0;
            }
            
            /// <summary>
            /// Returns a detached row holding the defaults and the next key. It joins the table
            /// only after AddProutingDetailRow(row) is called.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProutingDetailRow NewProutingDetailRow() {
                return ((ProutingDetailRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Makes every row this table creates a ProutingDetailRow, which is why the casts
            /// throughout this class hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProutingDetailRow(builder);
            }
            
            /// <summary>
            /// Tells the base table the row type, which it uses when it builds typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProutingDetailRow);
            }
            
            /// <summary>
            /// Base handlers run first, then the typed event. The cast is valid because every row
            /// here comes from NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ProutingDetailRowChanged != null)) {
                    this.ProutingDetailRowChanged(this, new ProutingDetailRowChangeEvent(((ProutingDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the change is committed, so an exception thrown by a handler aborts
            /// the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ProutingDetailRowChanging != null)) {
                    this.ProutingDetailRowChanging(this, new ProutingDetailRowChangeEvent(((ProutingDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// By the time this fires the row is in the Deleted state, so reading its current
            /// values throws; only its Original version can be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ProutingDetailRowDeleted != null)) {
                    this.ProutingDetailRowDeleted(this, new ProutingDetailRowChangeEvent(((ProutingDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the deletion, while the row's current values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ProutingDetailRowDeleting != null)) {
                    this.ProutingDetailRowDeleting(this, new ProutingDetailRowChangeEvent(((ProutingDetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out at once instead of leaving it marked Deleted, so no
            /// pending deletion remains for AcceptChanges or a data adapter to see. A row that is
            /// not in this table makes it throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveProutingDetailRow(ProutingDetailRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
#pragma warning restore 1591
