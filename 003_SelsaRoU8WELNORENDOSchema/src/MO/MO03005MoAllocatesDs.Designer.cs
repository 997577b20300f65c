namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MO03005MoAllocatesDs")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public class MO03005MoAllocatesDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class QueryResultDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnAllocateId;
            
            private global::System.Data.DataColumn columnDSortSeq;
            
            private global::System.Data.DataColumn columnDOpSeq;
            
            private global::System.Data.DataColumn columnDOpDesc;
            
            private global::System.Data.DataColumn columnDInvCode;

            private global::System.Data.DataColumn columnComponentId;

            private global::System.Data.DataColumn columnDInvAddCode;
            
            private global::System.Data.DataColumn columnDInvName;
            
            private global::System.Data.DataColumn columnDInvStd;
            
            private global::System.Data.DataColumn columnDInvFree_1;
            
            private global::System.Data.DataColumn columnDInvFree_2;
            
            private global::System.Data.DataColumn columnDInvFree_3;
            
            private global::System.Data.DataColumn columnDInvFree_4;
            
            private global::System.Data.DataColumn columnDInvFree_5;
            
            private global::System.Data.DataColumn columnDInvFree_6;
            
            private global::System.Data.DataColumn columnDInvFree_7;
            
            private global::System.Data.DataColumn columnDInvFree_8;
            
            private global::System.Data.DataColumn columnDInvFree_9;
            
            private global::System.Data.DataColumn columnDInvFree_10;
            
            private global::System.Data.DataColumn columnDDefine_22;
            
            private global::System.Data.DataColumn columnDDefine_23;
            
            private global::System.Data.DataColumn columnDDefine_24;
            
            private global::System.Data.DataColumn columnDDefine_25;
            
            private global::System.Data.DataColumn columnDDefine_26;
            
            private global::System.Data.DataColumn columnDDefine_27;
            
            private global::System.Data.DataColumn columnDDefine_28;
            
            private global::System.Data.DataColumn columnDDefine_29;
            
            private global::System.Data.DataColumn columnDDefine_30;
            
            private global::System.Data.DataColumn columnDDefine_31;
            
            private global::System.Data.DataColumn columnDDefine_32;
            
            private global::System.Data.DataColumn columnDDefine_33;

            private global::System.Data.DataColumn columnDDefine_34;

            private global::System.Data.DataColumn columnDDefine_35;

            private global::System.Data.DataColumn columnDDefine_36;

            private global::System.Data.DataColumn columnDDefine_37;

            private global::System.Data.DataColumn columnDUnitCode;
            
            private global::System.Data.DataColumn columnDUnitName;
            
            private global::System.Data.DataColumn columnDBasEngineerFigNo;
            
            private global::System.Data.DataColumn columnDByproductFlag;
            
            private global::System.Data.DataColumn columnDQty;
            
            private global::System.Data.DataColumn columnDIssQty;
            
            private global::System.Data.DataColumn columnDEndQty;
            
            private global::System.Data.DataColumn columnDDiffQty;
            
            private global::System.Data.DataColumn columnDRemark;
            
            private global::System.Data.DataColumn columnDProductType;
            
            private global::System.Data.DataColumn columnDInvDefine_1;
            
            private global::System.Data.DataColumn columnDInvDefine_2;
            
            private global::System.Data.DataColumn columnDInvDefine_3;
            
            private global::System.Data.DataColumn columnDInvDefine_4;
            
            private global::System.Data.DataColumn columnDInvDefine_5;
            
            private global::System.Data.DataColumn columnDInvDefine_6;
            
            private global::System.Data.DataColumn columnDInvDefine_7;
            
            private global::System.Data.DataColumn columnDInvDefine_8;
            
            private global::System.Data.DataColumn columnDInvDefine_9;
            
            private global::System.Data.DataColumn columnDInvDefine_10;
            
            private global::System.Data.DataColumn columnDInvDefine_11;
            
            private global::System.Data.DataColumn columnDInvDefine_12;
            
            private global::System.Data.DataColumn columnDInvDefine_13;
            
            private global::System.Data.DataColumn columnDInvDefine_14;
            
            private global::System.Data.DataColumn columnDInvDefine_15;
            
            private global::System.Data.DataColumn columnDInvDefine_16;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QueryResultDataTable() {
                this.TableName = "QueryResult";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal QueryResultDataTable(global::System.Data.DataTable table) {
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
            protected QueryResultDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllocateIdColumn {
                get {
                    return this.columnAllocateId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DSortSeqColumn {
                get {
                    return this.columnDSortSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DOpSeqColumn {
                get {
                    return this.columnDOpSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DOpDescColumn {
                get {
                    return this.columnDOpDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvCodeColumn {
                get {
                    return this.columnDInvCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComponentIdColumn {
                get {
                    return this.columnComponentId;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvAddCodeColumn {
                get {
                    return this.columnDInvAddCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvNameColumn {
                get {
                    return this.columnDInvName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvStdColumn {
                get {
                    return this.columnDInvStd;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_1Column {
                get {
                    return this.columnDInvFree_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_2Column {
                get {
                    return this.columnDInvFree_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_3Column {
                get {
                    return this.columnDInvFree_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_4Column {
                get {
                    return this.columnDInvFree_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_5Column {
                get {
                    return this.columnDInvFree_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_6Column {
                get {
                    return this.columnDInvFree_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_7Column {
                get {
                    return this.columnDInvFree_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_8Column {
                get {
                    return this.columnDInvFree_8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_9Column {
                get {
                    return this.columnDInvFree_9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvFree_10Column {
                get {
                    return this.columnDInvFree_10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_22Column {
                get {
                    return this.columnDDefine_22;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_23Column {
                get {
                    return this.columnDDefine_23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_24Column {
                get {
                    return this.columnDDefine_24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_25Column {
                get {
                    return this.columnDDefine_25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_26Column {
                get {
                    return this.columnDDefine_26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_27Column {
                get {
                    return this.columnDDefine_27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_28Column {
                get {
                    return this.columnDDefine_28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_29Column {
                get {
                    return this.columnDDefine_29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_30Column {
                get {
                    return this.columnDDefine_30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_31Column {
                get {
                    return this.columnDDefine_31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_32Column {
                get {
                    return this.columnDDefine_32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_33Column {
                get {
                    return this.columnDDefine_33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_34Column {
                get {
                    return this.columnDDefine_34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_35Column {
                get {
                    return this.columnDDefine_35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_36Column {
                get {
                    return this.columnDDefine_36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDefine_37Column {
                get {
                    return this.columnDDefine_37;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUnitCodeColumn {
                get {
                    return this.columnDUnitCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DUnitNameColumn {
                get {
                    return this.columnDUnitName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBasEngineerFigNoColumn {
                get {
                    return this.columnDBasEngineerFigNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DByproductFlagColumn {
                get {
                    return this.columnDByproductFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DQtyColumn {
                get {
                    return this.columnDQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DIssQtyColumn {
                get {
                    return this.columnDIssQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEndQtyColumn {
                get {
                    return this.columnDEndQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDiffQtyColumn {
                get {
                    return this.columnDDiffQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DRemarkColumn {
                get {
                    return this.columnDRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DProductTypeColumn {
                get {
                    return this.columnDProductType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_1Column {
                get {
                    return this.columnDInvDefine_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_2Column {
                get {
                    return this.columnDInvDefine_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_3Column {
                get {
                    return this.columnDInvDefine_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_4Column {
                get {
                    return this.columnDInvDefine_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_5Column {
                get {
                    return this.columnDInvDefine_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_6Column {
                get {
                    return this.columnDInvDefine_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_7Column {
                get {
                    return this.columnDInvDefine_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_8Column {
                get {
                    return this.columnDInvDefine_8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_9Column {
                get {
                    return this.columnDInvDefine_9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_10Column {
                get {
                    return this.columnDInvDefine_10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_11Column {
                get {
                    return this.columnDInvDefine_11;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_12Column {
                get {
                    return this.columnDInvDefine_12;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_13Column {
                get {
                    return this.columnDInvDefine_13;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_14Column {
                get {
                    return this.columnDInvDefine_14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_15Column {
                get {
                    return this.columnDInvDefine_15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DInvDefine_16Column {
                get {
                    return this.columnDInvDefine_16;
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
            public QueryResultRow this[int index] {
                get {
                    return ((QueryResultRow)(this.Rows[index]));
                }
            }
            
            public event QueryResultRowChangeEventHandler QueryResultRowChanging;
            
            public event QueryResultRowChangeEventHandler QueryResultRowChanged;
            
            public event QueryResultRowChangeEventHandler QueryResultRowDeleting;
            
            public event QueryResultRowChangeEventHandler QueryResultRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddQueryResultRow(QueryResultRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QueryResultRow AddQueryResultRow(int MoId, int MoDId, int AllocateId, int DSortSeq, string DOpSeq, string DOpDesc, string DInvCode, int ComponentId, string DInvAddCode, string DInvName, string DInvStd, string DInvFree_1, string DInvFree_2, string DInvFree_3, string DInvFree_4, string DInvFree_5, string DInvFree_6, string DInvFree_7, string DInvFree_8, string DInvFree_9, string DInvFree_10, string DDefine_22, string DDefine_23, string DDefine_24, string DDefine_25, double DDefine_26, double DDefine_27, string DDefine_28, string DDefine_29, string DDefine_30, string DDefine_31, string DDefine_32, string DDefine_33, int DDefine_34, int DDefine_35, System.DateTime DDefine_36, System.DateTime DDefine_37, string DUnitCode, string DUnitName, string DBasEngineerFigNo, byte DByproductFlag, decimal DQty, decimal DIssQty, decimal DEndQty, decimal DDiffQty, string DRemark, short DProductType, string DInvDefine_1, string DInvDefine_2, string DInvDefine_3, string DInvDefine_4, string DInvDefine_5, string DInvDefine_6, string DInvDefine_7, string DInvDefine_8, string DInvDefine_9, string DInvDefine_10, int DInvDefine_11, int DInvDefine_12, double DInvDefine_13, double DInvDefine_14, System.DateTime DInvDefine_15, System.DateTime DInvDefine_16) {
                QueryResultRow rowQueryResultRow = ((QueryResultRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        MoId,
                        MoDId,
                        AllocateId,
                        DSortSeq,
                        DOpSeq,
                        DOpDesc,
                        DInvCode,
                        ComponentId,
                        DInvAddCode,
                        DInvName,
                        DInvStd,
                        DInvFree_1,
                        DInvFree_2,
                        DInvFree_3,
                        DInvFree_4,
                        DInvFree_5,
                        DInvFree_6,
                        DInvFree_7,
                        DInvFree_8,
                        DInvFree_9,
                        DInvFree_10,
                        DDefine_22,
                        DDefine_23,
                        DDefine_24,
                        DDefine_25,
                        DDefine_26,
                        DDefine_27,
                        DDefine_28,
                        DDefine_29,
                        DDefine_30,
                        DDefine_31,
                        DDefine_32,
                        DDefine_33,
                        DDefine_34,
                        DDefine_35,
                        DDefine_36,
                        DDefine_37,
                        DUnitCode,
                        DUnitName,
                        DBasEngineerFigNo,
                        DByproductFlag,
                        DQty,
                        DIssQty,
                        DEndQty,
                        DDiffQty,
                        DRemark,
                        DProductType,
                        DInvDefine_1,
                        DInvDefine_2,
                        DInvDefine_3,
                        DInvDefine_4,
                        DInvDefine_5,
                        DInvDefine_6,
                        DInvDefine_7,
                        DInvDefine_8,
                        DInvDefine_9,
                        DInvDefine_10,
                        DInvDefine_11,
                        DInvDefine_12,
                        DInvDefine_13,
                        DInvDefine_14,
                        DInvDefine_15,
                        DInvDefine_16};
                rowQueryResultRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowQueryResultRow);
                return rowQueryResultRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QueryResultRow FindByAllocateId(int AllocateId) {
                return ((QueryResultRow)(this.Rows.Find(new object[] {
                            AllocateId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                QueryResultDataTable cln = ((QueryResultDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new QueryResultDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoId = base.Columns["MoId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnAllocateId = base.Columns["AllocateId"];
                this.columnDSortSeq = base.Columns["DSortSeq"];
                this.columnDOpSeq = base.Columns["DOpSeq"];
                this.columnDOpDesc = base.Columns["DOpDesc"];
                this.columnDInvCode = base.Columns["DInvCode"];
                this.columnComponentId = base.Columns["ComponentId"];
                this.columnDInvAddCode = base.Columns["DInvAddCode"];
                this.columnDInvName = base.Columns["DInvName"];
                this.columnDInvStd = base.Columns["DInvStd"];
                this.columnDInvFree_1 = base.Columns["DInvFree_1"];
                this.columnDInvFree_2 = base.Columns["DInvFree_2"];
                this.columnDInvFree_3 = base.Columns["DInvFree_3"];
                this.columnDInvFree_4 = base.Columns["DInvFree_4"];
                this.columnDInvFree_5 = base.Columns["DInvFree_5"];
                this.columnDInvFree_6 = base.Columns["DInvFree_6"];
                this.columnDInvFree_7 = base.Columns["DInvFree_7"];
                this.columnDInvFree_8 = base.Columns["DInvFree_8"];
                this.columnDInvFree_9 = base.Columns["DInvFree_9"];
                this.columnDInvFree_10 = base.Columns["DInvFree_10"];
                this.columnDDefine_22 = base.Columns["DDefine_22"];
                this.columnDDefine_23 = base.Columns["DDefine_23"];
                this.columnDDefine_24 = base.Columns["DDefine_24"];
                this.columnDDefine_25 = base.Columns["DDefine_25"];
                this.columnDDefine_26 = base.Columns["DDefine_26"];
                this.columnDDefine_27 = base.Columns["DDefine_27"];
                this.columnDDefine_28 = base.Columns["DDefine_28"];
                this.columnDDefine_29 = base.Columns["DDefine_29"];
                this.columnDDefine_30 = base.Columns["DDefine_30"];
                this.columnDDefine_31 = base.Columns["DDefine_31"];
                this.columnDDefine_32 = base.Columns["DDefine_32"];
                this.columnDDefine_33 = base.Columns["DDefine_33"];
                this.columnDDefine_34 = base.Columns["DDefine_34"];
                this.columnDDefine_35 = base.Columns["DDefine_35"];
                this.columnDDefine_36 = base.Columns["DDefine_36"];
                this.columnDDefine_37 = base.Columns["DDefine_37"];
                this.columnDUnitCode = base.Columns["DUnitCode"];
                this.columnDUnitName = base.Columns["DUnitName"];
                this.columnDBasEngineerFigNo = base.Columns["DBasEngineerFigNo"];
                this.columnDByproductFlag = base.Columns["DByproductFlag"];
                this.columnDQty = base.Columns["DQty"];
                this.columnDIssQty = base.Columns["DIssQty"];
                this.columnDEndQty = base.Columns["DEndQty"];
                this.columnDDiffQty = base.Columns["DDiffQty"];
                this.columnDRemark = base.Columns["DRemark"];
                this.columnDProductType = base.Columns["DProductType"];
                this.columnDInvDefine_1 = base.Columns["DInvDefine_1"];
                this.columnDInvDefine_2 = base.Columns["DInvDefine_2"];
                this.columnDInvDefine_3 = base.Columns["DInvDefine_3"];
                this.columnDInvDefine_4 = base.Columns["DInvDefine_4"];
                this.columnDInvDefine_5 = base.Columns["DInvDefine_5"];
                this.columnDInvDefine_6 = base.Columns["DInvDefine_6"];
                this.columnDInvDefine_7 = base.Columns["DInvDefine_7"];
                this.columnDInvDefine_8 = base.Columns["DInvDefine_8"];
                this.columnDInvDefine_9 = base.Columns["DInvDefine_9"];
                this.columnDInvDefine_10 = base.Columns["DInvDefine_10"];
                this.columnDInvDefine_11 = base.Columns["DInvDefine_11"];
                this.columnDInvDefine_12 = base.Columns["DInvDefine_12"];
                this.columnDInvDefine_13 = base.Columns["DInvDefine_13"];
                this.columnDInvDefine_14 = base.Columns["DInvDefine_14"];
                this.columnDInvDefine_15 = base.Columns["DInvDefine_15"];
                this.columnDInvDefine_16 = base.Columns["DInvDefine_16"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnAllocateId = new global::System.Data.DataColumn("AllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllocateId);
                this.columnDSortSeq = new global::System.Data.DataColumn("DSortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDSortSeq);
                this.columnDOpSeq = new global::System.Data.DataColumn("DOpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOpSeq);
                this.columnDOpDesc = new global::System.Data.DataColumn("DOpDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDOpDesc);
                this.columnDInvCode = new global::System.Data.DataColumn("DInvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvCode);
                this.columnComponentId = new global::System.Data.DataColumn("ComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentId);
                this.columnDInvAddCode = new global::System.Data.DataColumn("DInvAddCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvAddCode);
                this.columnDInvName = new global::System.Data.DataColumn("DInvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvName);
                this.columnDInvStd = new global::System.Data.DataColumn("DInvStd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvStd);
                this.columnDInvFree_1 = new global::System.Data.DataColumn("DInvFree_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_1);
                this.columnDInvFree_2 = new global::System.Data.DataColumn("DInvFree_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_2);
                this.columnDInvFree_3 = new global::System.Data.DataColumn("DInvFree_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_3);
                this.columnDInvFree_4 = new global::System.Data.DataColumn("DInvFree_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_4);
                this.columnDInvFree_5 = new global::System.Data.DataColumn("DInvFree_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_5);
                this.columnDInvFree_6 = new global::System.Data.DataColumn("DInvFree_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_6);
                this.columnDInvFree_7 = new global::System.Data.DataColumn("DInvFree_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_7);
                this.columnDInvFree_8 = new global::System.Data.DataColumn("DInvFree_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_8);
                this.columnDInvFree_9 = new global::System.Data.DataColumn("DInvFree_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_9);
                this.columnDInvFree_10 = new global::System.Data.DataColumn("DInvFree_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvFree_10);
                this.columnDDefine_22 = new global::System.Data.DataColumn("DDefine_22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_22);
                this.columnDDefine_23 = new global::System.Data.DataColumn("DDefine_23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_23);
                this.columnDDefine_24 = new global::System.Data.DataColumn("DDefine_24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_24);
                this.columnDDefine_25 = new global::System.Data.DataColumn("DDefine_25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_25);
                this.columnDDefine_26 = new global::System.Data.DataColumn("DDefine_26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_26);
                this.columnDDefine_27 = new global::System.Data.DataColumn("DDefine_27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_27);
                this.columnDDefine_28 = new global::System.Data.DataColumn("DDefine_28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_28);
                this.columnDDefine_29 = new global::System.Data.DataColumn("DDefine_29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_29);
                this.columnDDefine_30 = new global::System.Data.DataColumn("DDefine_30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_30);
                this.columnDDefine_31 = new global::System.Data.DataColumn("DDefine_31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_31);
                this.columnDDefine_32 = new global::System.Data.DataColumn("DDefine_32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_32);
                this.columnDDefine_33 = new global::System.Data.DataColumn("DDefine_33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_33);
                this.columnDDefine_34 = new global::System.Data.DataColumn("DDefine_34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_34);
                this.columnDDefine_35 = new global::System.Data.DataColumn("DDefine_35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_35);
                this.columnDDefine_36 = new global::System.Data.DataColumn("DDefine_36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_36);
                this.columnDDefine_37 = new global::System.Data.DataColumn("DDefine_37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDefine_37);
                this.columnDUnitCode = new global::System.Data.DataColumn("DUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUnitCode);
                this.columnDUnitName = new global::System.Data.DataColumn("DUnitName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDUnitName);
                this.columnDBasEngineerFigNo = new global::System.Data.DataColumn("DBasEngineerFigNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBasEngineerFigNo);
                this.columnDByproductFlag = new global::System.Data.DataColumn("DByproductFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDByproductFlag);
                this.columnDQty = new global::System.Data.DataColumn("DQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDQty);
                this.columnDIssQty = new global::System.Data.DataColumn("DIssQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIssQty);
                this.columnDEndQty = new global::System.Data.DataColumn("DEndQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEndQty);
                this.columnDDiffQty = new global::System.Data.DataColumn("DDiffQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDiffQty);
                this.columnDRemark = new global::System.Data.DataColumn("DRemark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDRemark);
                this.columnDProductType = new global::System.Data.DataColumn("DProductType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDProductType);
                this.columnDInvDefine_1 = new global::System.Data.DataColumn("DInvDefine_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_1);
                this.columnDInvDefine_2 = new global::System.Data.DataColumn("DInvDefine_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_2);
                this.columnDInvDefine_3 = new global::System.Data.DataColumn("DInvDefine_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_3);
                this.columnDInvDefine_4 = new global::System.Data.DataColumn("DInvDefine_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_4);
                this.columnDInvDefine_5 = new global::System.Data.DataColumn("DInvDefine_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_5);
                this.columnDInvDefine_6 = new global::System.Data.DataColumn("DInvDefine_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_6);
                this.columnDInvDefine_7 = new global::System.Data.DataColumn("DInvDefine_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_7);
                this.columnDInvDefine_8 = new global::System.Data.DataColumn("DInvDefine_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_8);
                this.columnDInvDefine_9 = new global::System.Data.DataColumn("DInvDefine_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_9);
                this.columnDInvDefine_10 = new global::System.Data.DataColumn("DInvDefine_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_10);
                this.columnDInvDefine_11 = new global::System.Data.DataColumn("DInvDefine_11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_11);
                this.columnDInvDefine_12 = new global::System.Data.DataColumn("DInvDefine_12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_12);
                this.columnDInvDefine_13 = new global::System.Data.DataColumn("DInvDefine_13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_13);
                this.columnDInvDefine_14 = new global::System.Data.DataColumn("DInvDefine_14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_14);
                this.columnDInvDefine_15 = new global::System.Data.DataColumn("DInvDefine_15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_15);
                this.columnDInvDefine_16 = new global::System.Data.DataColumn("DInvDefine_16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDInvDefine_16);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnAllocateId}, true));
                this.columnMoId.AllowDBNull = false;
                this.columnMoDId.AllowDBNull = false;
                this.columnAllocateId.AllowDBNull = false;
                this.columnAllocateId.Unique = true;
                this.columnDSortSeq.AllowDBNull = false;
                this.columnDOpSeq.MaxLength = 4;
                this.columnDOpDesc.ReadOnly = true;
                this.columnDOpDesc.MaxLength = 60;
                this.columnDInvCode.MaxLength = 20;
                this.columnDInvAddCode.MaxLength = 30;
                this.columnDInvName.AllowDBNull = false;
                this.columnDInvName.MaxLength = 60;
                this.columnDInvStd.MaxLength = 60;
                this.columnDInvFree_1.MaxLength = 20;
                this.columnDInvFree_2.MaxLength = 20;
                this.columnDInvFree_3.MaxLength = 20;
                this.columnDInvFree_4.MaxLength = 20;
                this.columnDInvFree_5.MaxLength = 20;
                this.columnDInvFree_6.MaxLength = 20;
                this.columnDInvFree_7.MaxLength = 20;
                this.columnDInvFree_8.MaxLength = 20;
                this.columnDInvFree_9.MaxLength = 20;
                this.columnDInvFree_10.MaxLength = 20;
                this.columnDDefine_22.MaxLength = 60;
                this.columnDDefine_23.MaxLength = 60;
                this.columnDDefine_24.MaxLength = 60;
                this.columnDDefine_25.MaxLength = 60;
                this.columnDDefine_28.MaxLength = 120;
                this.columnDDefine_29.MaxLength = 120;
                this.columnDDefine_30.MaxLength = 120;
                this.columnDDefine_31.MaxLength = 120;
                this.columnDDefine_32.MaxLength = 120;
                this.columnDDefine_33.MaxLength = 120;
                this.columnDUnitCode.MaxLength = 35;
                this.columnDUnitName.MaxLength = 20;
                this.columnDBasEngineerFigNo.MaxLength = 60;
                this.columnDByproductFlag.ReadOnly = true;
                this.columnDEndQty.ReadOnly = true;
                this.columnDDiffQty.ReadOnly = true;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QueryResultRow NewQueryResultRow() {
                return ((QueryResultRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new QueryResultRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(QueryResultRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.QueryResultRowChanged != null)) {
                    this.QueryResultRowChanged(this, new QueryResultRowChangeEvent(((QueryResultRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.QueryResultRowChanging != null)) {
                    this.QueryResultRowChanging(this, new QueryResultRowChangeEvent(((QueryResultRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.QueryResultRowDeleted != null)) {
                    this.QueryResultRowDeleted(this, new QueryResultRowChangeEvent(((QueryResultRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.QueryResultRowDeleting != null)) {
                    this.QueryResultRowDeleting(this, new QueryResultRowChangeEvent(((QueryResultRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveQueryResultRow(QueryResultRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MO03005MoAllocatesDs ds = new MO03005MoAllocatesDs();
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
                attribute2.FixedValue = "QueryResultDataTable";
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
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class QueryResultRow : global::System.Data.DataRow, IMO03005DetailRow, IDataRow {
            private QueryResultDataTable tableQueryResult;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal QueryResultRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableQueryResult = ((QueryResultDataTable)(this.Table));
            }
            

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    return ((int)(this[this.tableQueryResult.MoIdColumn]));
                }
                set {
                    this[this.tableQueryResult.MoIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tableQueryResult.MoDIdColumn]));
                }
                set {
                    this[this.tableQueryResult.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AllocateId {
                get {
                    return ((int)(this[this.tableQueryResult.AllocateIdColumn]));
                }
                set {
                    this[this.tableQueryResult.AllocateIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DSortSeq {
                get {
                    return ((int)(this[this.tableQueryResult.DSortSeqColumn]));
                }
                set {
                    this[this.tableQueryResult.DSortSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DOpSeq {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DOpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DOpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DOpSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DOpDesc {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DOpDescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DOpDesc”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DOpDescColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvCode {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComponentId {
                get {
                    try {
                        return ((int)(this[this.tableQueryResult.ComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“ComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.ComponentIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvAddCode {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvAddCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvAddCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvAddCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvName {
                get {
                    return ((string)(this[this.tableQueryResult.DInvNameColumn]));
                }
                set {
                    this[this.tableQueryResult.DInvNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvStd {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvStdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvStd”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvStdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_8 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_9 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvFree_10 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvFree_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvFree_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvFree_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_22 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_23 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_24 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_25 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_25Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDefine_26 {
                get {
                    try {
                        return ((double)(this[this.tableQueryResult.DDefine_26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_26Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DDefine_27 {
                get {
                    try {
                        return ((double)(this[this.tableQueryResult.DDefine_27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_28 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_29 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_30 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_31 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_32 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DDefine_33 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DDefine_33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_33Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DDefine_34 {
                get {
                    try {
                        return ((int)(this[this.tableQueryResult.DDefine_34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DDefine_35 {
                get {
                    try {
                        return ((int)(this[this.tableQueryResult.DDefine_35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_35Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DDefine_36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableQueryResult.DDefine_36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DDefine_37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableQueryResult.DDefine_37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDefine_37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDefine_37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DUnitName {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DUnitNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DUnitName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DUnitNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DBasEngineerFigNo {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DBasEngineerFigNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DBasEngineerFigNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DBasEngineerFigNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte DByproductFlag {
                get {
                    try {
                        return ((byte)(this[this.tableQueryResult.DByproductFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DByproductFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DByproductFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DQty {
                get {
                    try {
                        return ((decimal)(this[this.tableQueryResult.DQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DIssQty {
                get {
                    try {
                        return ((decimal)(this[this.tableQueryResult.DIssQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DIssQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DIssQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DEndQty {
                get {
                    try {
                        return ((decimal)(this[this.tableQueryResult.DEndQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DEndQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DEndQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DDiffQty {
                get {
                    try {
                        return ((decimal)(this[this.tableQueryResult.DDiffQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DDiffQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DDiffQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DRemark {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DRemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DRemark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DRemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DProductType {
                get {
                    try {
                        return ((short)(this[this.tableQueryResult.DProductTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DProductType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DProductTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_1 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_2 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_3 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_4 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_5 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_6 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_7 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_8 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_9 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DInvDefine_10 {
                get {
                    try {
                        return ((string)(this[this.tableQueryResult.DInvDefine_10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DInvDefine_11 {
                get {
                    try {
                        return ((int)(this[this.tableQueryResult.DInvDefine_11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DInvDefine_12 {
                get {
                    try {
                        return ((int)(this[this.tableQueryResult.DInvDefine_12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DInvDefine_13 {
                get {
                    try {
                        return ((double)(this[this.tableQueryResult.DInvDefine_13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double DInvDefine_14 {
                get {
                    try {
                        return ((double)(this[this.tableQueryResult.DInvDefine_14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DInvDefine_15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableQueryResult.DInvDefine_15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DInvDefine_16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableQueryResult.DInvDefine_16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“QueryResult”中列“DInvDefine_16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableQueryResult.DInvDefine_16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDOpSeqNull() {
                return this.IsNull(this.tableQueryResult.DOpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDOpSeqNull() {
                this[this.tableQueryResult.DOpSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDOpDescNull() {
                return this.IsNull(this.tableQueryResult.DOpDescColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDOpDescNull() {
                this[this.tableQueryResult.DOpDescColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvCodeNull() {
                return this.IsNull(this.tableQueryResult.DInvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvCodeNull() {
                this[this.tableQueryResult.DInvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComponentIdNull() {
                return this.IsNull(this.tableQueryResult.ComponentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComponentIdNull() {
                this[this.tableQueryResult.ComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvAddCodeNull() {
                return this.IsNull(this.tableQueryResult.DInvAddCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvAddCodeNull() {
                this[this.tableQueryResult.DInvAddCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvStdNull() {
                return this.IsNull(this.tableQueryResult.DInvStdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvStdNull() {
                this[this.tableQueryResult.DInvStdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_1Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_1Null() {
                this[this.tableQueryResult.DInvFree_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_2Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_2Null() {
                this[this.tableQueryResult.DInvFree_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_3Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_3Null() {
                this[this.tableQueryResult.DInvFree_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_4Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_4Null() {
                this[this.tableQueryResult.DInvFree_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_5Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_5Null() {
                this[this.tableQueryResult.DInvFree_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_6Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_6Null() {
                this[this.tableQueryResult.DInvFree_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_7Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_7Null() {
                this[this.tableQueryResult.DInvFree_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_8Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_8Null() {
                this[this.tableQueryResult.DInvFree_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_9Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_9Null() {
                this[this.tableQueryResult.DInvFree_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvFree_10Null() {
                return this.IsNull(this.tableQueryResult.DInvFree_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvFree_10Null() {
                this[this.tableQueryResult.DInvFree_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_22Null() {
                return this.IsNull(this.tableQueryResult.DDefine_22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_22Null() {
                this[this.tableQueryResult.DDefine_22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_23Null() {
                return this.IsNull(this.tableQueryResult.DDefine_23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_23Null() {
                this[this.tableQueryResult.DDefine_23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_24Null() {
                return this.IsNull(this.tableQueryResult.DDefine_24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_24Null() {
                this[this.tableQueryResult.DDefine_24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_25Null() {
                return this.IsNull(this.tableQueryResult.DDefine_25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_25Null() {
                this[this.tableQueryResult.DDefine_25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_26Null() {
                return this.IsNull(this.tableQueryResult.DDefine_26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_26Null() {
                this[this.tableQueryResult.DDefine_26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_27Null() {
                return this.IsNull(this.tableQueryResult.DDefine_27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_27Null() {
                this[this.tableQueryResult.DDefine_27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_28Null() {
                return this.IsNull(this.tableQueryResult.DDefine_28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_28Null() {
                this[this.tableQueryResult.DDefine_28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_29Null() {
                return this.IsNull(this.tableQueryResult.DDefine_29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_29Null() {
                this[this.tableQueryResult.DDefine_29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_30Null() {
                return this.IsNull(this.tableQueryResult.DDefine_30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_30Null() {
                this[this.tableQueryResult.DDefine_30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_31Null() {
                return this.IsNull(this.tableQueryResult.DDefine_31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_31Null() {
                this[this.tableQueryResult.DDefine_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_32Null() {
                return this.IsNull(this.tableQueryResult.DDefine_32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_32Null() {
                this[this.tableQueryResult.DDefine_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_33Null() {
                return this.IsNull(this.tableQueryResult.DDefine_33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_33Null() {
                this[this.tableQueryResult.DDefine_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_34Null() {
                return this.IsNull(this.tableQueryResult.DDefine_34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_34Null() {
                this[this.tableQueryResult.DDefine_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_35Null() {
                return this.IsNull(this.tableQueryResult.DDefine_35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_35Null() {
                this[this.tableQueryResult.DDefine_35Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_36Null() {
                return this.IsNull(this.tableQueryResult.DDefine_36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_36Null() {
                this[this.tableQueryResult.DDefine_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDefine_37Null() {
                return this.IsNull(this.tableQueryResult.DDefine_37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDefine_37Null() {
                this[this.tableQueryResult.DDefine_37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUnitCodeNull() {
                return this.IsNull(this.tableQueryResult.DUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUnitCodeNull() {
                this[this.tableQueryResult.DUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDUnitNameNull() {
                return this.IsNull(this.tableQueryResult.DUnitNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDUnitNameNull() {
                this[this.tableQueryResult.DUnitNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDBasEngineerFigNoNull() {
                return this.IsNull(this.tableQueryResult.DBasEngineerFigNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDBasEngineerFigNoNull() {
                this[this.tableQueryResult.DBasEngineerFigNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDByproductFlagNull() {
                return this.IsNull(this.tableQueryResult.DByproductFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDByproductFlagNull() {
                this[this.tableQueryResult.DByproductFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDQtyNull() {
                return this.IsNull(this.tableQueryResult.DQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDQtyNull() {
                this[this.tableQueryResult.DQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDIssQtyNull() {
                return this.IsNull(this.tableQueryResult.DIssQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDIssQtyNull() {
                this[this.tableQueryResult.DIssQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEndQtyNull() {
                return this.IsNull(this.tableQueryResult.DEndQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEndQtyNull() {
                this[this.tableQueryResult.DEndQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDDiffQtyNull() {
                return this.IsNull(this.tableQueryResult.DDiffQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDDiffQtyNull() {
                this[this.tableQueryResult.DDiffQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDRemarkNull() {
                return this.IsNull(this.tableQueryResult.DRemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDRemarkNull() {
                this[this.tableQueryResult.DRemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDProductTypeNull() {
                return this.IsNull(this.tableQueryResult.DProductTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDProductTypeNull() {
                this[this.tableQueryResult.DProductTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_1Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_1Null() {
                this[this.tableQueryResult.DInvDefine_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_2Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_2Null() {
                this[this.tableQueryResult.DInvDefine_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_3Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_3Null() {
                this[this.tableQueryResult.DInvDefine_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_4Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_4Null() {
                this[this.tableQueryResult.DInvDefine_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_5Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_5Null() {
                this[this.tableQueryResult.DInvDefine_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_6Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_6Null() {
                this[this.tableQueryResult.DInvDefine_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_7Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_7Null() {
                this[this.tableQueryResult.DInvDefine_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_8Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_8Null() {
                this[this.tableQueryResult.DInvDefine_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_9Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_9Null() {
                this[this.tableQueryResult.DInvDefine_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_10Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_10Null() {
                this[this.tableQueryResult.DInvDefine_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_11Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_11Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_11Null() {
                this[this.tableQueryResult.DInvDefine_11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_12Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_12Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_12Null() {
                this[this.tableQueryResult.DInvDefine_12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_13Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_13Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_13Null() {
                this[this.tableQueryResult.DInvDefine_13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_14Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_14Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_14Null() {
                this[this.tableQueryResult.DInvDefine_14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_15Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_15Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_15Null() {
                this[this.tableQueryResult.DInvDefine_15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDInvDefine_16Null() {
                return this.IsNull(this.tableQueryResult.DInvDefine_16Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDInvDefine_16Null() {
                this[this.tableQueryResult.DInvDefine_16Column] = global::System.Convert.DBNull;
            }

            global::System.Data.DataRowState IDataRow.RowState { get { return RowState; } }

            global::System.Data.DataTable IDataRow.Table { get { return Table; } }

            object[] IDataRow.ItemArray { get { return ItemArray; } set { ItemArray = value; } }

            void IDataRow.AcceptChanges()
            {
                AcceptChanges();
            }

            void IDataRow.Delete()
            {
                Delete();
            }

            bool IDataRow.HasVersion(global::System.Data.DataRowVersion version)
            {
                return HasVersion(version);
            }

            bool IDataRow.IsNull(global::System.Data.DataColumn column, global::System.Data.DataRowVersion version)
            {
                return IsNull(column, version);
            }

            bool IDataRow.IsNull(string columnName)
            {
                return IsNull(columnName);
            }

            bool IDataRow.IsNull(global::System.Data.DataColumn column)
            {
                return IsNull(column);
            }

            bool IDataRow.IsNull(int columnIndex)
            {
                return IsNull(columnIndex);
            }

            void IDataRow.RejectChanges()
            {
                RejectChanges();
            }

            void IDataRow.SetAdded()
            {
                SetAdded();
            }

            void IDataRow.SetModified()
            {
                SetModified();
            }

            object IDataRow.this[global::System.Data.DataColumn column, global::System.Data.DataRowVersion version] { get { return this[column, version]; } }

            object IDataRow.this[int columnIndex, global::System.Data.DataRowVersion version] { get { return this[columnIndex, version]; } }

            object IDataRow.this[string columnName] { get { return this[columnName]; } set { this[columnName] = value; } }

            object IDataRow.this[string columnName, global::System.Data.DataRowVersion version] { get { return this[columnName, version]; } }

            object IDataRow.this[int columnIndex] { get { return this[columnIndex]; } set { this[columnIndex] = value; } }

            object IDataRow.this[global::System.Data.DataColumn column] { get { return this[column]; } set { this[column] = value; } }

        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class QueryResultRowChangeEvent : global::System.EventArgs {
            
            private QueryResultRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QueryResultRowChangeEvent(QueryResultRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public QueryResultRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void QueryResultRowChangeEventHandler(object sender, QueryResultRowChangeEvent e);
        
        private QueryResultDataTable tableQueryResult;
        
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MO03005MoAllocatesDs() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected MO03005MoAllocatesDs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["QueryResult"] != null)) {
                    base.Tables.Add(new QueryResultDataTable(ds.Tables["QueryResult"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public QueryResultDataTable QueryResult {
            get {
                return this.tableQueryResult;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            MO03005MoAllocatesDs cln = ((MO03005MoAllocatesDs)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["QueryResult"] != null)) {
                    base.Tables.Add(new QueryResultDataTable(ds.Tables["QueryResult"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableQueryResult = ((QueryResultDataTable)(base.Tables["QueryResult"]));
            if ((initTable == true)) {
                if ((this.tableQueryResult != null)) {
                    this.tableQueryResult.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MO03005MoAllocatesDs";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MO03005ListDs.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableQueryResult = new QueryResultDataTable();
            base.Tables.Add(this.tableQueryResult);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeQueryResult() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        


        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            MO03005MoAllocatesDs ds = new MO03005MoAllocatesDs();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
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
}

#pragma warning restore 1591
