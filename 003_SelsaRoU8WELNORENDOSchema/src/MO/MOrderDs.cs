/*
 * Defines part of a strongly typed DataSet whose nested table holds order detail rows, each linked
 * to a parent order row through its second column. The table caches each DataColumn in a private
 * field, and InitVars fills those fields by looking up columns by name. The column properties, the
 * row adders and the enumerator all work through those fields and the base Rows collection.
 * InitVars must run whenever the table gets a new set of columns, which is why Clone calls it on
 * the copy before returning it. Rows are created with NewRow, filled through ItemArray, and only
 * then added to Rows, where the table's constraints are checked.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet, IOrderDs {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MOrderDetailsDataTable : global::System.Data.DataTable, IOrderDetailsDataTable, IDataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Returns the column cached by InitVars rather than searching Columns on each call. If
            /// no column named IsWFControlled was present when InitVars ran, this returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsWFControlledColumn {
                get {
                    return this.columnIsWFControlled;
                }
            }
            
            /// <summary>
            /// Returns the cached column, or null if InitVars found no column named Remark.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            /// <summary>
            /// Cached by InitVars; the other column accessors below follow the same pattern and
            /// return null for any name not found.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CopyMoDIdColumn {
                get {
                    return this.columnCopyMoDId;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name CopyBomId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CopyBomIdColumn {
                get {
                    return this.columnCopyBomId;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name CopyRoutingId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CopyRoutingIdColumn {
                get {
                    return this.columnCopyRoutingId;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name OrgClsTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrgClsTimeColumn {
                get {
                    return this.columnOrgClsTime;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name CloseTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseTimeColumn {
                get {
                    return this.columnCloseTime;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name CloseUser.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CloseUserColumn {
                get {
                    return this.columnCloseUser;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name RelsTime.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RelsTimeColumn {
                get {
                    return this.columnRelsTime;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name SourceQCDId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCDIdColumn {
                get {
                    return this.columnSourceQCDId;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name SourceQCId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCIdColumn {
                get {
                    return this.columnSourceQCId;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name SourceQCCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCCodeColumn {
                get {
                    return this.columnSourceQCCode;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name SourceMoDId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoDIdColumn {
                get {
                    return this.columnSourceMoDId;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name SourceMoId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoIdColumn {
                get {
                    return this.columnSourceMoId;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name SourceMoCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoCodeColumn {
                get {
                    return this.columnSourceMoCode;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name SourceMoSeq.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoSeqColumn {
                get {
                    return this.columnSourceMoSeq;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name CostItemCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CostItemCodeColumn {
                get {
                    return this.columnCostItemCode;
                }
            }
            
            /// <summary>
            /// Returns the column that InitVars bound by the name CostItemName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CostItemNameColumn {
                get {
                    return this.columnCostItemName;
                }
            }

            /// <summary>
            /// Returns the column that InitVars bound by the name AuditStatus.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AuditStatusColumn {
                get {
                    return this.columnAuditStatus;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted but not yet accepted.
            /// Browsable(false) keeps this property out of designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]        
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Indexes straight into Rows, so an index outside 0 to Count minus 1 throws. The cast
            /// assumes every row in the table is an MOrderDetailsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow this[int index] {
                get {
                    return ((MOrderDetailsRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMOrderDetailsRow(MOrderDetailsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds, fills and adds a row in one call. The argument order must follow the column
            /// order that ItemArray expects, so a new parameter has to go in the same position as
            /// its column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow AddMOrderDetailsRow(OrderRow parentOrderRowByOrderOrderDetail, int SortSeq, byte MoClass, int MoTypeId, decimal Qty, decimal MrpQty, string AuxUnitCode, decimal AuxQty, decimal ChangeRate, string MoLotCode, string WhCode, string MDeptCode, byte SoType, int SoDId, string SoCode, int SoSeq, decimal DeclaredQty, decimal QualifiedInQty, byte Status, byte OrgStatus, int BomId, int RoutingId, int CustBomId, int DemandId, string PlanCode, int PartId, string InvCode, string Free1, string Free2, string Free3, string Free4, string Free5, string Free6, string Free7, string Free8, string Free9, string Free10, bool IsSfc, bool IsCrp, bool IsQc, System.DateTime CloseDate, byte[] Ufts1, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, int LeadTime, System.DateTime StartDate, System.DateTime DueDate, byte[] Ufts2, bool OrdFlag, System.DateTime RelsDate, string RelsUser, byte OpScheduleType, string MpsUfts, bool IsAllocateIss, byte WIPType, string SupplyWhCode, string ReasonCode, short iVerifyState, int iReturnCount, int IsWFControlled, string Remark, int CopyMoDId, int CopyBomId, int CopyRoutingId, System.DateTime OrgClsTime, System.DateTime CloseTime, string CloseUser, System.DateTime RelsTime, int SourceQCDId, int SourceQCId, string SourceQCCode, int SourceMoDId, int SourceMoId, string SourceMoCode, int SourceMoSeq, string CostItemCode, string CostItemName, int AuditStatus) {
                // NewRow gives a detached row that has this table's columns and their default
                // values. The cast relies on NewRow producing the typed row class.
                MOrderDetailsRow rowMOrderDetailsRow = ((MOrderDetailsRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        null,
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
                        IsSfc,
                        IsCrp,
                        IsQc,
                        CloseDate,
                        Ufts1,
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
                        StartDate,
                        DueDate,
                        Ufts2,
                        OrdFlag,
                        RelsDate,
                        RelsUser,
                        OpScheduleType,
                        MpsUfts,
                        IsAllocateIss,
                        WIPType,
                        SupplyWhCode,
                        ReasonCode,
                        iVerifyState,
                        iReturnCount,
                        IsWFControlled,
                        Remark,
                        CopyMoDId,
                        CopyBomId,
                        CopyRoutingId,
                        OrgClsTime,
                        CloseTime,
                        CloseUser,
                        RelsTime,
                        SourceQCDId,
                        SourceQCId,
                        SourceQCCode,
                        SourceMoDId,
                        SourceMoId,
                        SourceMoCode,
                        SourceMoSeq,
                        CostItemCode,
                        CostItemName,
                        AuditStatus};
                // The parent link is optional. With no parent row, MoId keeps its default.
                // Otherwise MoId takes the value in the parent's first column; for example, a
                // parent whose first column holds 1001 yields a detail row whose MoId is 1001.
                if ((parentOrderRowByOrderOrderDetail != null)) {
                    columnValuesArray[1] = parentOrderRowByOrderOrderDetail[0];
                }
                // ItemArray assigns every column at once. A value that cannot be converted to its
                // column's type makes this throw, and in that case the row is never added.
                rowMOrderDetailsRow.ItemArray = columnValuesArray;
                // The row is only added after all values are set, so constraint checks such as key
                // uniqueness run against the finished row. A duplicate key throws here rather than
                // returning a row.
                this.Rows.Add(rowMOrderDetailsRow);
                // Returns the same row instance that is now in Rows, so the caller can read back
                // generated or default values such as MoDId.
                return rowMOrderDetailsRow;
            }
            
            /// <summary>
            /// Finds a row by primary key value rather than scanning the rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow FindByMoDId(int MoDId) {
                // Rows.Find needs a primary key on the table and throws if none is set. Because
                // only one value is passed, that key must be a single column. It returns null when
                // no row matches the value.
                return ((MOrderDetailsRow)(this.Rows.Find(new object[] {
                            MoDId})));
            }
            
            /// <summary>
            /// Lets a foreach loop over the table itself. Items come back as plain objects from
            /// Rows, so callers must cast them to MOrderDetailsRow. The method is virtual so a
            /// subclass can change how the rows are enumerated.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the structure only, not the rows. The column fields are then rebound to the
            /// copy's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // base.Clone builds the new table through CreateInstance below, which is why the
                // cast to MOrderDetailsDataTable holds.
                MOrderDetailsDataTable cln = ((MOrderDetailsDataTable)(base.Clone()));
                // Without this call, the copy's column fields would not refer to the copy's own
                // columns, so its column accessors would not give the copy's columns.
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MOrderDetailsDataTable();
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
                this.columnIsSfc = base.Columns["IsSfc"];
                this.columnIsCrp = base.Columns["IsCrp"];
                this.columnIsQc = base.Columns["IsQc"];
                this.columnCloseDate = base.Columns["CloseDate"];
                this.columnUfts1 = base.Columns["Ufts1"];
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
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnUfts2 = base.Columns["Ufts2"];
                this.columnOrdFlag = base.Columns["OrdFlag"];
                this.columnRelsDate = base.Columns["RelsDate"];
                this.columnRelsUser = base.Columns["RelsUser"];
                this.columnOpScheduleType = base.Columns["OpScheduleType"];
                this.columnMpsUfts = base.Columns["MpsUfts"];
                this.columnIsAllocateIss = base.Columns["IsAllocateIss"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnSupplyWhCode = base.Columns["SupplyWhCode"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columniVerifyState = base.Columns["iVerifyState"];
                this.columniReturnCount = base.Columns["iReturnCount"];
                // The fields from here down back the column properties shown above. Each name must
                // match the column name exactly as it appears in Columns.
                this.columnIsWFControlled = base.Columns["IsWFControlled"];
                this.columnRemark = base.Columns["Remark"];
                this.columnCopyMoDId = base.Columns["CopyMoDId"];
                this.columnCopyBomId = base.Columns["CopyBomId"];
                this.columnCopyRoutingId = base.Columns["CopyRoutingId"];
                this.columnOrgClsTime = base.Columns["OrgClsTime"];
                this.columnCloseTime = base.Columns["CloseTime"];
                this.columnCloseUser = base.Columns["CloseUser"];
                this.columnRelsTime = base.Columns["RelsTime"];
                this.columnSourceQCDId = base.Columns["SourceQCDId"];
                this.columnSourceQCId = base.Columns["SourceQCId"];
                this.columnSourceQCCode = base.Columns["SourceQCCode"];
                this.columnSourceMoDId = base.Columns["SourceMoDId"];
                this.columnSourceMoId = base.Columns["SourceMoId"];
                this.columnSourceMoCode = base.Columns["SourceMoCode"];
                this.columnSourceMoSeq = base.Columns["SourceMoSeq"];
                this.columnCostItemCode = base.Columns["CostItemCode"];
                this.columnCostItemName = base.Columns["CostItemName"];
                // This is the last lookup. Any field whose name did not match stays null, and only
                // code that later uses that column will fail.
                this.columnAuditStatus = base.Columns["AuditStatus"];
            }
        }
    }
}
#pragma warning restore 1591
