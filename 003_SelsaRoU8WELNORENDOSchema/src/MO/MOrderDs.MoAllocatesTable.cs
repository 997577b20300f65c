#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet, IOrderDs {
        
		#region TableMoAllocates
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MoAllocatesDataTable : global::System.Data.DataTable, IMoAllocatesDataTable, IDataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each column property returns a field filled by InitClass when the table builds its
            /// own schema, or by InitVars when the schema already exists, as after Clone. If
            /// neither has run, or InitVars found no column named "CompScrap", the property returns
            /// null. DebuggerNonUserCode makes the debugger step over these accessors.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompScrapColumn {
                get {
                    return this.columnCompScrap;
                }
            }
            
            /// <summary>
            /// The Qty column defaults to 1 in InitClass, so a row made through NewMoAllocatesRow
            /// starts with Qty 1 until a caller sets it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
			/// <summary>
			/// IssQty defaults to 0, so a freshly created row reads as nothing issued until a value
			/// is assigned.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IssQtyColumn {
                get {
                    return this.columnIssQty;
                }
            }
            
            /// <summary>
            /// DeclaredQty also defaults to 0 in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeclaredQtyColumn {
                get {
                    return this.columnDeclaredQty;
                }
            }
            
            /// <summary>
            /// StartDemDate has no default value, so a row made through NewMoAllocatesRow holds
            /// DBNull here until set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDemDateColumn {
                get {
                    return this.columnStartDemDate;
                }
            }
			/// <summary>
			/// EndDemDate likewise has no default and stays DBNull on a new row unless assigned.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndDemDateColumn {
                get {
                    return this.columnEndDemDate;
                }
            }
            
            /// <summary>
            /// WhCode is a string column with no default and no length limit set in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WhCodeColumn {
                get {
                    return this.columnWhCode;
                }
            }
            
			/// <summary>
			/// LotNo is a string column with no default, so it starts as DBNull on a row built
			/// through NewMoAllocatesRow.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LotNoColumn {
                get {
                    return this.columnLotNo;
                }
            }
            
            /// <summary>
            /// WIPType is a byte column that defaults to 3 in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WIPTypeColumn {
                get {
                    return this.columnWIPType;
                }
            }
            
            /// <summary>
            /// IsByproduct defaults to false for rows made through NewMoAllocatesRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsByproductColumn {
                get {
                    return this.columnIsByproduct;
                }
            }
            
			/// <summary>
			/// IsQc defaults to false, the same as IsByproduct.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsQcColumn {
                get {
                    return this.columnIsQc;
                }
            }
			
			/// <summary>
			/// Offset is a short column, so values must fit from -32768 to 32767; its default is 0.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OffsetColumn {
                get {
                    return this.columnOffset;
                }
            }
            
			/// <summary>
			/// InvCode is a string column with no default, unlike the ten Free columns that follow.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvCodeColumn {
                get {
                    return this.columnInvCode;
                }
            }
            
			/// <summary>
			/// Free1 through Free10 all default to an empty string rather than DBNull, so code that
			/// reads them from a new row gets "" rather than an exception over a null value.
			/// </summary>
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
            
			/// <summary>
			/// Free10 is the last of the ten string columns that default to an empty string.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Free10Column {
                get {
                    return this.columnFree10;
                }
            }
            
			/// <summary>
			/// Define22 through Define37 have no default values, and their types differ: most are
			/// strings, Define26 and Define27 are double, Define34 and Define35 are int, and
			/// Define36 and Define37 are DateTime.
			/// </summary>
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
            
			/// <summary>
			/// Define26 and Define27 are typed double, not decimal, unlike the quantity columns of
			/// this table.
			/// </summary>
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
            
			/// <summary>
			/// Define34 and Define35 are int columns.
			/// </summary>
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
            
			/// <summary>
			/// Define36 and Define37 are DateTime columns with no default.
			/// </summary>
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
            
			/// <summary>
			/// Ufts holds a byte array and is marked ReadOnly in InitClass, so once a row belongs
			/// to the table, an attempt to assign this column raises ReadOnlyException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
			/// <summary>
			/// OpComponentId is an int column that defaults to 0, the same as ComponentId.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpComponentIdColumn {
                get {
                    return this.columnOpComponentId;
                }
            }

            /// <summary>
            /// DAllocateSubFlag is a string column with no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DAllocateSubFlagColumn {
                get {
                    return this.columnDAllocateSubFlag;
                }
            }
            
			/// <summary>
			/// AuxUnitCode is a string column with no default.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxUnitCodeColumn {
                get {
                    return this.columnAuxUnitCode;
                }
            }
            
			/// <summary>
			/// ChangeRate is a decimal column with no default, so it is DBNull on a new row until
			/// set.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ChangeRateColumn {
                get {
                    return this.columnChangeRate;
                }
            }
            
			/// <summary>
			/// AuxBaseQtyN is a decimal column with no default.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxBaseQtyNColumn {
                get {
                    return this.columnAuxBaseQtyN;
                }
            }
            
			/// <summary>
			/// AuxQty is a decimal column with no default.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuxQtyColumn {
                get {
                    return this.columnAuxQty;
                }
            }
            
			/// <summary>
			/// ReplenishQty defaults to 0 in InitClass.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReplenishQtyColumn {
                get {
                    return this.columnReplenishQty;
                }
            }
            
			/// <summary>
			/// Remark has MaxLength 255, so assigning a longer string to this column raises an
			/// ArgumentException.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }

            /// <summary>
            /// TransQty is a decimal column with no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransQtyColumn {
                get {
                    return this.columnTransQty;
                }
            }
            
			/// <summary>
			/// ProductType is a byte column that defaults to 1.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductTypeColumn {
                get {
                    return this.columnProductType;
                }
            }		
            /// <summary>
            /// Count reports the number of rows, and Browsable(false) hides it from designer
            /// property grids. Deleted rows that are not yet accepted still count, because Rows
            /// includes them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at a position in Rows to the typed row class. The cast holds because
            /// NewRowFromBuilder makes every row a MoAllocatesRow. An index outside 0 to Count - 1
            /// throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow this[int index] {
                get {
                    return ((MoAllocatesRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row that the caller already built, usually with NewMoAllocatesRow. Rows.Add
            /// throws if the row belongs to another table or if its AllocateId duplicates an
            /// existing key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMoAllocatesRow(MoAllocatesRow row) {
                this.Rows.Add(row);
            }
            
			/// <summary>
			/// Builds, fills and adds a row in one call, then returns it. Values are matched to
			/// columns only by their position in the array, so the array must keep the order in
			/// which InitClass adds the columns. The first two slots are null: AllocateId is left
			/// for auto-increment to generate, and MoDId is taken from the parent row when one is
			/// given.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow AddMoAllocatesRow(MOrderDetailsRow parentMOrderDetailsRowByOrderDetailMoallocate, int SortSeq, string OpSeq, int ComponentId, byte FVFlag, decimal BaseQtyN, decimal BaseQtyD, decimal ParentScrap, decimal CompScrap, decimal Qty, decimal IssQty, decimal DeclaredQty, System.DateTime StartDemDate, System.DateTime EndDemDate, string WhCode, string LotNo, byte WIPType, bool IsByproduct, bool IsQc, short Offset, string InvCode, string Free1, string Free2, string Free3, string Free4, string Free5, string Free6, string Free7, string Free8, string Free9, string Free10, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, byte[] Ufts, int OpComponentId, string DAllocateSubFlag, string AuxUnitCode, decimal ChangeRate, decimal AuxBaseQtyN, decimal AuxQty, decimal ReplenishQty, string Remark, decimal TransQty, byte ProductType) {
                // NewRow runs NewRowFromBuilder, so the cast to MoAllocatesRow is valid, and the
                // new row starts with the column defaults and a generated AllocateId.
                MoAllocatesRow rowMoAllocatesRow = ((MoAllocatesRow)(this.NewRow()));
                // A null entry in this array leaves that column's current value in place when
                // ItemArray is set. For example, with Free1 passed as null, the row keeps the ""
                // default from InitClass; with Free1 passed as "x", it stores "x". Value-type
                // arguments can't be null, so they always override their defaults.
                object[] columnValuesArray = new object[] {
                        null,
                        null,
                        SortSeq,
                        OpSeq,
                        ComponentId,
                        FVFlag,
                        BaseQtyN,
                        BaseQtyD,
                        ParentScrap,
                        CompScrap,
                        Qty,
                        IssQty,
                        DeclaredQty,
                        StartDemDate,
                        EndDemDate,
                        WhCode,
                        LotNo,
                        WIPType,
                        IsByproduct,
                        IsQc,
                        Offset,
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
                        Ufts,
                        OpComponentId,
                        DAllocateSubFlag,
                        AuxUnitCode,
                        ChangeRate,
                        AuxBaseQtyN,
                        AuxQty,
                        ReplenishQty,
                        Remark ,
						TransQty,
						ProductType
                        };
                // Without a parent row, MoDId stays at its current value, which is DBNull because
                // the column has no default.
                if ((parentMOrderDetailsRowByOrderDetailMoallocate != null)) {
                    // Copies the parent's first column value into MoDId. The row holds only that
                    // value, not a reference to the parent object.
                    columnValuesArray[1] = parentMOrderDetailsRowByOrderDetailMoallocate[0];
                }
                // Setting ItemArray writes every slot at once, so one bad value, such as a Remark
                // longer than 255 characters, makes the whole assignment throw before the row is
                // added.
                rowMoAllocatesRow.ItemArray = columnValuesArray;
                // The row joins the table only here; a duplicate AllocateId fails now under the
                // unique constraint.
                this.Rows.Add(rowMoAllocatesRow);
                return rowMoAllocatesRow;
            }
            
            /// <summary>
            /// Looks up a row by its primary key. Rows.Find works only because InitClass marks the
            /// AllocateId constraint as the primary key. It returns null when no row has that key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow FindByAllocateId(int AllocateId) {
                return ((MoAllocatesRow)(this.Rows.Find(new object[] {
                            AllocateId})));
            }
            
            /// <summary>
            /// Returning the Rows enumerator lets a foreach over the table itself visit every row,
            /// each one typed as MoAllocatesRow at run time.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema into a new instance made by CreateInstance, but the
            /// column fields of that copy are still unset. InitVars binds them to the copied
            /// columns, so the column properties of the clone return its own columns and not null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MoAllocatesDataTable cln = ((MoAllocatesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The base DataTable calls this when it needs a fresh instance, for example in Clone,
            /// so the copy is a MoAllocatesDataTable and the cast in Clone holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MoAllocatesDataTable();
            }
            
            /// <summary>
            /// Looks each column up by name in an existing column collection instead of creating
            /// it. A name that is missing leaves its field null, and the matching column property
            /// then returns null. Clone depends on this method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAllocateId = base.Columns["AllocateId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnComponentId = base.Columns["ComponentId"];
                this.columnFVFlag = base.Columns["FVFlag"];
                this.columnBaseQtyN = base.Columns["BaseQtyN"];
                this.columnBaseQtyD = base.Columns["BaseQtyD"];
                this.columnParentScrap = base.Columns["ParentScrap"];
                this.columnCompScrap = base.Columns["CompScrap"];
                this.columnQty = base.Columns["Qty"];
                this.columnIssQty = base.Columns["IssQty"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnStartDemDate = base.Columns["StartDemDate"];
                this.columnEndDemDate = base.Columns["EndDemDate"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnLotNo = base.Columns["LotNo"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnIsByproduct = base.Columns["IsByproduct"];
                this.columnIsQc = base.Columns["IsQc"];
                this.columnOffset = base.Columns["Offset"];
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
                this.columnUfts = base.Columns["Ufts"];
                this.columnOpComponentId = base.Columns["OpComponentId"];
                this.columnDAllocateSubFlag = base.Columns["DAllocateSubFlag"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnAuxBaseQtyN = base.Columns["AuxBaseQtyN"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnReplenishQty = base.Columns["ReplenishQty"];
                this.columnRemark = base.Columns["Remark"];
                this.columnTransQty = base.Columns["TransQty"];
                this.columnProductType = base.Columns["ProductType"];
                }		
            /// <summary>
            /// Creates all columns in the order the AddMoAllocatesRow array expects, then sets the
            /// key, defaults and limits. Moving a column here without moving its slot in that array
            /// puts values into the wrong columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // AllocateId is added first, so it sits at index 0 of the column collection and of
                // every ItemArray.
                this.columnAllocateId = new global::System.Data.DataColumn("AllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllocateId);
                // MoDId is second, matching the slot that AddMoAllocatesRow fills from the parent
                // row.
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnComponentId = new global::System.Data.DataColumn("ComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComponentId);
                this.columnFVFlag = new global::System.Data.DataColumn("FVFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFVFlag);
                this.columnBaseQtyN = new global::System.Data.DataColumn("BaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyN);
                this.columnBaseQtyD = new global::System.Data.DataColumn("BaseQtyD", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBaseQtyD);
                this.columnParentScrap = new global::System.Data.DataColumn("ParentScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParentScrap);
                this.columnCompScrap = new global::System.Data.DataColumn("CompScrap", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompScrap);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnIssQty = new global::System.Data.DataColumn("IssQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIssQty);
                this.columnDeclaredQty = new global::System.Data.DataColumn("DeclaredQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclaredQty);
                this.columnStartDemDate = new global::System.Data.DataColumn("StartDemDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDemDate);
                this.columnEndDemDate = new global::System.Data.DataColumn("EndDemDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndDemDate);
                this.columnWhCode = new global::System.Data.DataColumn("WhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnLotNo = new global::System.Data.DataColumn("LotNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLotNo);
                this.columnWIPType = new global::System.Data.DataColumn("WIPType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                this.columnIsByproduct = new global::System.Data.DataColumn("IsByproduct", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsByproduct);
                this.columnIsQc = new global::System.Data.DataColumn("IsQc", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsQc);
                this.columnOffset = new global::System.Data.DataColumn("Offset", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOffset);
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
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnOpComponentId = new global::System.Data.DataColumn("OpComponentId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpComponentId);
                this.columnDAllocateSubFlag = new global::System.Data.DataColumn("DAllocateSubFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDAllocateSubFlag);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnAuxBaseQtyN = new global::System.Data.DataColumn("AuxBaseQtyN", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxBaseQtyN);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                this.columnReplenishQty = new global::System.Data.DataColumn("ReplenishQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReplenishQty);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnTransQty = new global::System.Data.DataColumn("TransQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransQty);
                this.columnProductType = new global::System.Data.DataColumn("ProductType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductType);
                // The last argument, true, makes this unique constraint the table's primary key,
                // which is what Rows.Find in FindByAllocateId needs.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("MOrderDsKey4", new global::System.Data.DataColumn[] {this.columnAllocateId}, true));
                // AllocateId is generated for each new row, so rows can be created before any real
                // key exists.
                this.columnAllocateId.AutoIncrement = true;
                // A step of -1 makes the generated keys count downward from the seed by one per
                // new row, so a row created after a key of -3 gets -4.
                this.columnAllocateId.AutoIncrementStep = -1;
                // AllocateId can never be DBNull, and together with the unique constraint each row
                // must carry a distinct key.
                this.columnAllocateId.AllowDBNull = false;
                this.columnAllocateId.Unique = true;
                // New rows start with OpSeq "0000", a four-character string, not a number.
                this.columnOpSeq.DefaultValue = "0000";
                this.columnComponentId.DefaultValue = 0;
                this.columnFVFlag.DefaultValue = ((byte)(1));
                // The defaults are parsed with the invariant culture so the decimal values 1 and 0
                // are read the same way under any regional setting.
                this.columnBaseQtyN.DefaultValue = decimal.Parse("1", global::System.Globalization.CultureInfo.InvariantCulture);
                this.columnBaseQtyD.DefaultValue = decimal.Parse("1", global::System.Globalization.CultureInfo.InvariantCulture);
                this.columnParentScrap.DefaultValue = decimal.Parse("0", global::System.Globalization.CultureInfo.InvariantCulture);
                this.columnCompScrap.DefaultValue = decimal.Parse("0", global::System.Globalization.CultureInfo.InvariantCulture);
                // Qty and the two BaseQty columns default to 1, while the scrap, issued and
                // declared quantities default to 0.
                this.columnQty.DefaultValue = decimal.Parse("1", global::System.Globalization.CultureInfo.InvariantCulture);
                this.columnIssQty.DefaultValue = decimal.Parse("0", global::System.Globalization.CultureInfo.InvariantCulture);
                this.columnDeclaredQty.DefaultValue = decimal.Parse("0", global::System.Globalization.CultureInfo.InvariantCulture);
                // WIPType starts at 3 and FVFlag, set above, starts at 1; both are byte values.
                this.columnWIPType.DefaultValue = ((byte)(3));
                this.columnIsByproduct.DefaultValue = false;
                this.columnIsQc.DefaultValue = false;
                this.columnOffset.DefaultValue = ((short)(0));
                // The ten Free columns get an empty string default, so a null passed for them to
                // AddMoAllocatesRow also leaves "".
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
                // Ufts is read-only, so its value can be assigned only while a row is still
                // detached, for example by loading data, and not by editing a row already in the
                // table.
                this.columnUfts.ReadOnly = true;
                this.columnOpComponentId.DefaultValue = 0;
                this.columnReplenishQty.DefaultValue = decimal.Parse("0", global::System.Globalization.CultureInfo.InvariantCulture);
                // MaxLength applies only to this string column; any other string column here has
                // no length limit set.
                this.columnRemark.MaxLength = 255;
                // ProductType defaults to 1, the last of the defaults set here.
                this.columnProductType.DefaultValue = ((byte)(1));
            }
            
            /// <summary>
            /// Returns a detached row that has the column defaults and a generated AllocateId. It
            /// is not in the table until it is passed to AddMoAllocatesRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow NewMoAllocatesRow() {
                return ((MoAllocatesRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base table calls this from NewRow, so every row this table creates is a
            /// MoAllocatesRow, which all of the casts in this class rely on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MoAllocatesRow(builder);
            }
            
            /// <summary>
            /// Tells the base DataTable which row type to use when it creates typed row arrays.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MoAllocatesRow);
            }
            
            /// <summary>
            /// The base handler runs first, so the untyped RowChanged event is raised before the
            /// typed one. The null check raises MoAllocatesRowChanged only when someone has
            /// subscribed, and the typed event carries the same row and action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MoAllocatesRowChanged != null)) {
                    this.MoAllocatesRowChanged(this, new MoAllocatesRowChangeEvent(((MoAllocatesRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// The base handler runs first, then MoAllocatesRowChanging fires with the row and
            /// action. This happens before the change is applied, so a handler sees the row as it
            /// is before the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MoAllocatesRowChanging != null)) {
                    this.MoAllocatesRowChanging(this, new MoAllocatesRowChangeEvent(((MoAllocatesRow)(e.Row)), e.Action));
                }
            }		
        }
		#endregion 
    }
}

#pragma warning restore 1591
