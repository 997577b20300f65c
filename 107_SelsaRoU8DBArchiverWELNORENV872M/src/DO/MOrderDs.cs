/*
 * Defines part of the MOrderDs typed dataset: two typed tables, mom_orderdetail and mom_morder,
 * each a DataTable subclass whose rows use their own typed row class. mom_orderdetail builds its
 * whole column layout, primary key, null rules and string length limits once in InitClass. It
 * creates typed rows through NewRowFromBuilder and passes each DataTable row event on to a typed
 * handler when one is subscribed. Its static GetTypedTableSchema builds the XML schema type used
 * to serialize the table and adds the dataset schema to the caller's schema set unless an
 * identical one is already there. mom_morder holds MoDId, StartDate, DueDate and MoId, and its
 * parent-taking Addmom_morderRow copies MoDId, column 0 of a mom_orderdetail row, into the new
 * row.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class mom_orderdetailDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Creates each mom_orderdetail column, adds it to the table, then applies the key, the
            /// null rules and the length limits. The order of the Columns.Add calls sets each
            /// column's index: MoDId is 0, MoId 1, SortSeq 2, and so on. ItemArray positions and
            /// lookups such as parent[0] in mom_morderDataTable.Addmom_morderRow depend on these
            /// indexes, so inserting a column in the middle moves every later one. Every column
            /// maps to an XML element and has no expression.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            private void InitClass() {
                // MoDId identifies a detail line; the constraint below makes it the table's unique
                // primary key.
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                // Status and type codes such as MoClass are stored as byte, so they only hold 0 to
                // 255; storing a value such as 300 fails when it is converted to the column type.
                this.columnMoClass = new global::System.Data.DataColumn("MoClass", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoClass);
                this.columnMoTypeId = new global::System.Data.DataColumn("MoTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoTypeId);
                // Quantities use decimal, so a value such as 12.5 keeps its exact decimal digits
                // instead of being rounded to a binary fraction.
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
                // SoDId is a string column, unlike the int ids around it, so the MaxLength of 30
                // set below limits it, not an integer range.
                this.columnSoDId = new global::System.Data.DataColumn("SoDId", typeof(string), null, global::System.Data.MappingType.Element);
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
                // Free1 to Free10 are all string columns, each later capped at 20 characters.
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
                // These bool flags keep the default AllowDBNull of true, so besides true and false
                // a row can hold DBNull in them; typed getters for such a column fail on DBNull.
                this.columnSfcFlag = new global::System.Data.DataColumn("SfcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSfcFlag);
                this.columnCrpFlag = new global::System.Data.DataColumn("CrpFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCrpFlag);
                this.columnQcFlag = new global::System.Data.DataColumn("QcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcFlag);
                // Dates and times of day sit in separate DateTime columns: RelsDate with RelsTime,
                // CloseDate with CloseTime, OrgClsDate with OrgClsTime.
                this.columnRelsDate = new global::System.Data.DataColumn("RelsDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsDate);
                this.columnRelsUser = new global::System.Data.DataColumn("RelsUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsUser);
                this.columnCloseDate = new global::System.Data.DataColumn("CloseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseDate);
                this.columnOrgClsDate = new global::System.Data.DataColumn("OrgClsDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgClsDate);
                // The Define columns have mixed types: Define22 to Define25 are strings capped at
                // 60, Define26 and Define27 are double, Define28 to Define33 are strings capped at
                // 120, Define34 and Define35 are int, and Define36 and Define37 are DateTime.
                this.columnDefine22 = new global::System.Data.DataColumn("Define22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new global::System.Data.DataColumn("Define23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new global::System.Data.DataColumn("Define24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new global::System.Data.DataColumn("Define25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                // These two are double, unlike the decimal quantity columns, so their values
                // follow binary floating-point rounding.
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
                // IsWFControlled is a byte, not a bool, so it holds a small number rather than
                // only true or false.
                this.columnIsWFControlled = new global::System.Data.DataColumn("IsWFControlled", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsWFControlled);
                this.columniVerifyState = new global::System.Data.DataColumn("iVerifyState", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniVerifyState);
                this.columniReturnCount = new global::System.Data.DataColumn("iReturnCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniReturnCount);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnSourceMoCode = new global::System.Data.DataColumn("SourceMoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoCode);
                this.columnSourceMoSeq = new global::System.Data.DataColumn("SourceMoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoSeq);
                this.columnSourceMoId = new global::System.Data.DataColumn("SourceMoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoId);
                this.columnSourceMoDId = new global::System.Data.DataColumn("SourceMoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoDId);
                this.columnSourceQCCode = new global::System.Data.DataColumn("SourceQCCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCCode);
                this.columnSourceQCId = new global::System.Data.DataColumn("SourceQCId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCId);
                this.columnSourceQCDId = new global::System.Data.DataColumn("SourceQCDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCDId);
                this.columnCostItemCode = new global::System.Data.DataColumn("CostItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostItemCode);
                this.columnCostItemName = new global::System.Data.DataColumn("CostItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostItemName);
                this.columnRelsTime = new global::System.Data.DataColumn("RelsTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsTime);
                this.columnCloseUser = new global::System.Data.DataColumn("CloseUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseUser);
                this.columnCloseTime = new global::System.Data.DataColumn("CloseTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseTime);
                this.columnOrgClsTime = new global::System.Data.DataColumn("OrgClsTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgClsTime);
                this.columnAuditStatus = new global::System.Data.DataColumn("AuditStatus", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuditStatus);
                this.columnPAllocateId = new global::System.Data.DataColumn("PAllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAllocateId);
                this.columnDemandCode = new global::System.Data.DataColumn("DemandCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandCode);
                this.columnCollectiveFlag = new global::System.Data.DataColumn("CollectiveFlag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCollectiveFlag);
                this.columnOrderType = new global::System.Data.DataColumn("OrderType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderType);
                this.columnOrderDId = new global::System.Data.DataColumn("OrderDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderDId);
                this.columnOrderCode = new global::System.Data.DataColumn("OrderCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderCode);
                this.columnOrderSeq = new global::System.Data.DataColumn("OrderSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderSeq);
                this.columnManualCode = new global::System.Data.DataColumn("ManualCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManualCode);
                this.columnReformFlag = new global::System.Data.DataColumn("ReformFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReformFlag);
                this.columnSourceQCVouchType = new global::System.Data.DataColumn("SourceQCVouchType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCVouchType);
                this.columnFmFlag = new global::System.Data.DataColumn("FmFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFmFlag);
                // The true argument makes this unique constraint the primary key on MoDId. As a
                // result, Rows.Find by MoDId works, and adding a second row with an existing MoDId
                // throws a ConstraintException. MoDId must already belong to this table before the
                // constraint is added, which is why this follows every Columns.Add.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnMoDId}, true));
                // MoDId, MoId and SortSeq refuse DBNull, so adding a row that leaves any of them
                // unset throws a NoNullAllowedException. Setting Unique on MoDId states the rule
                // that Constraint1 already enforces.
                this.columnMoDId.AllowDBNull = false;
                this.columnMoDId.Unique = true;
                this.columnMoId.AllowDBNull = false;
                this.columnSortSeq.AllowDBNull = false;
                // From here on, every string column gets a maximum length, and storing a longer
                // string throws an ArgumentException. For example, a 35-character AuxUnitCode fits
                // and a 36-character one fails. Non-string columns keep the default of -1, meaning
                // no limit.
                this.columnAuxUnitCode.MaxLength = 35;
                this.columnMoLotCode.MaxLength = 60;
                this.columnWhCode.MaxLength = 10;
                this.columnMDeptCode.MaxLength = 12;
                this.columnSoDId.MaxLength = 30;
                this.columnSoCode.MaxLength = 30;
                this.columnPlanCode.MaxLength = 20;
                this.columnInvCode.MaxLength = 20;
                this.columnFree1.MaxLength = 20;
                this.columnFree2.MaxLength = 20;
                this.columnFree3.MaxLength = 20;
                this.columnFree4.MaxLength = 20;
                this.columnFree5.MaxLength = 20;
                this.columnFree6.MaxLength = 20;
                this.columnFree7.MaxLength = 20;
                this.columnFree8.MaxLength = 20;
                this.columnFree9.MaxLength = 20;
                this.columnFree10.MaxLength = 20;
                this.columnRelsUser.MaxLength = 20;
                this.columnDefine22.MaxLength = 60;
                this.columnDefine23.MaxLength = 60;
                this.columnDefine24.MaxLength = 60;
                this.columnDefine25.MaxLength = 60;
                // Define28 to Define33 allow 120 characters, double the 60 allowed for Define22 to
                // Define25.
                this.columnDefine28.MaxLength = 120;
                this.columnDefine29.MaxLength = 120;
                this.columnDefine30.MaxLength = 120;
                this.columnDefine31.MaxLength = 120;
                this.columnDefine32.MaxLength = 120;
                this.columnDefine33.MaxLength = 120;
                this.columnSupplyWhCode.MaxLength = 10;
                this.columnReasonCode.MaxLength = 10;
                // Remark has the largest limit in the table, 255 characters.
                this.columnRemark.MaxLength = 255;
                this.columnSourceMoCode.MaxLength = 30;
                this.columnSourceQCCode.MaxLength = 30;
                this.columnCostItemCode.MaxLength = 20;
                this.columnCostItemName.MaxLength = 60;
                this.columnCloseUser.MaxLength = 20;
                this.columnDemandCode.MaxLength = 30;
                this.columnOrderCode.MaxLength = 30;
                this.columnManualCode.MaxLength = 30;
            }
            
            /// <summary>
            /// Returns a detached row with the table's schema and default values. It only becomes
            /// part of the table once passed to Rows.Add. The cast always succeeds because
            /// NewRowFromBuilder builds the typed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow Newmom_orderdetailRow() {
                return ((mom_orderdetailRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this whenever it needs a new row object, both for NewRow and when
            /// loading data. Returning mom_orderdetailRow is what makes every cast to that type in
            /// this table valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new mom_orderdetailRow(builder);
            }
            
            /// <summary>
            /// Tells DataTable which row class this table uses, so the row arrays and type checks
            /// it makes refer to mom_orderdetailRow rather than plain DataRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(mom_orderdetailRow);
            }
            
            /// <summary>
            /// Runs after a row change is applied. The base call comes first so the plain
            /// RowChanged subscribers are told before the typed one. e.Action says what happened,
            /// for example Add, Change or Commit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The handler is null when nobody has subscribed; without this check, raising it
                // would throw a NullReferenceException.
                if ((this.mom_orderdetailRowChangedHandler != null)) {
                    // e.Row can be cast safely because every row this table creates is a
                    // mom_orderdetailRow.
                    this.mom_orderdetailRowChangedHandler(this, new mom_orderdetailRowChangeEvent(((mom_orderdetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a change is applied. An exception thrown from a handler here propagates
            /// to the code that is making the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.mom_orderdetailRowChangingHandler != null)) {
                    this.mom_orderdetailRowChangingHandler(this, new mom_orderdetailRowChangeEvent(((mom_orderdetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs after a row is marked deleted. Reading the row's current values in a handler
            /// then throws a DeletedRowInaccessibleException; only the Original version is still
            /// readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.mom_orderdetailRowDeletedHandler != null)) {
                    this.mom_orderdetailRowDeletedHandler(this, new mom_orderdetailRowChangeEvent(((mom_orderdetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a row is marked deleted, while its current values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.mom_orderdetailRowDeletingHandler != null)) {
                    this.mom_orderdetailRowDeletingHandler(this, new mom_orderdetailRowChangeEvent(((mom_orderdetailRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// DataRowCollection.Remove takes the row out of the table at once, like Delete
            /// followed by AcceptChanges. The row therefore leaves no Deleted state behind for a
            /// later update to send as a delete; use row.Delete when that is needed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Removemom_orderdetailRow(mom_orderdetailRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the XML schema complex type that describes this table for serialization, and
            /// makes sure the dataset's schema is in xs. It returns the same type whether or not it
            /// adds the schema. The schema is added only when xs holds no byte-identical schema for
            /// the same target namespace, so repeated calls with one set do not add duplicates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new, empty MOrderDs is created on each call, only to read its Namespace and
                // its serializable schema.
                MOrderDs ds = new MOrderDs();
                // The first wildcard accepts zero or more elements from the XML Schema namespace,
                // checked laxly, so an inline schema may come before the data.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard requires at least one element from the diffgram namespace,
                // also checked laxly. MaxOccurs keeps its default of 1, so exactly one is allowed;
                // this element carries the row data.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Two attributes with fixed values record the dataset's namespace and the table
                // type name, mom_orderdetailDataTable.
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
                // Byte comparison happens only if xs already holds schemas for the dataset's
                // target namespace; otherwise the schema goes straight to the Add below.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // s1 holds the dataset schema, written once. s2 is reused for each candidate
                    // and emptied with SetLength(0) before each write, so older bytes never mix
                    // in.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Streams of different lengths cannot be identical, so the byte loop
                            // runs only when the lengths match.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The loop body is empty; each condition check reads one byte from
                                // each stream and moves both positions forward while the bytes
                                // agree.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // For example, with two 4-byte streams whose bytes all match, the
                                // loop reads four pairs and stops with s1.Position at 4, equal to
                                // Length. The type is then returned without adding the schema, and
                                // the finally block still runs on this early return.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // Both streams are closed on every path out of the try block: the early
                        // return, the loop ending, or an exception from Write.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when xs had no schema for the namespace, or none of them matched byte
                // for byte; the dataset schema is then added to the caller's set.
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
        public partial class mom_morderDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// These four fields hold the table's column objects and are what the matching Column
            /// properties return; each is null until something assigns it.
            /// </summary>
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnDueDate;
            
            private global::System.Data.DataColumn columnMoId;

            /// <summary>
            /// Creates an empty mom_morder table. TableName is set first, then the column setup in
            /// InitClass runs between BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public mom_morderDataTable() {
                this.TableName = "mom_morder";
                // BeginInit and EndInit bracket the setup so the table is marked as initializing
                // during InitClass and finishes initializing at EndInit.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies the name and settings of an existing table into a new instance without
            /// copying its rows. table must belong to a DataSet, because table.DataSet is read
            /// below and would throw a NullReferenceException if it were null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            internal mom_morderDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source table's
                // value differs from its dataset's. When they are equal, the new table keeps
                // taking them from whatever dataset it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their culture names, so two equal cultures such as en-US
                // and en-US count as the same and are not copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied every time, with no comparison against the
                // dataset.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Restores a table during deserialization. base(info, context) rebuilds the table from
            /// the serialized data, and InitVars then runs on the restored instance.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected mom_morderDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// Returns the column object itself, for use with APIs that take a DataColumn instead
            /// of a name, such as row[column] or data binding.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn MoDIdColumn {
                get {
                    return this.columnMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn DueDateColumn {
                get {
                    return this.columnDueDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn MoIdColumn {
                get {
                    return this.columnMoId;
                }
            }
            
            /// <summary>
            /// Same as Rows.Count. Browsable(false) keeps it out of designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Returns the row at a position in Rows, cast to the typed row. A negative index or
            /// one at or past Count throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public mom_morderRow this[int index] {
                get {
                    return ((mom_morderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of DataTable's row events; subscribers receive the row as a
            /// mom_morderRow. The Changing and Deleting events come before the change, Changed and
            /// Deleted after it.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event mom_morderRowChangeEventHandler mom_morderRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event mom_morderRowChangeEventHandler mom_morderRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event mom_morderRowChangeEventHandler mom_morderRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event mom_morderRowChangeEventHandler mom_morderRowDeleted;

            /// <summary>
            /// Adds a row that is already built. Rows.Add throws if the row already belongs to a
            /// table or breaks one of the table's constraints.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public void Addmom_morderRow(mom_morderRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds, fills and adds a row in one call. MoDId and MoId are not passed as values;
            /// they come from the two optional parent rows, and each stays unset when its parent is
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public mom_morderRow Addmom_morderRow(mom_orderdetailRow parentmom_orderdetailRowBymom_orderdetail_mom_morder, System.DateTime StartDate, System.DateTime DueDate, mom_orderRow parentmom_orderRowByFK_mom_order_mom_morder) {
                mom_morderRow rowmom_morderRow = ((mom_morderRow)(this.NewRow()));
                // The array follows the column index order: 0 is MoDId, 1 StartDate, 2 DueDate, 3
                // MoId. A null slot in ItemArray leaves that column at its default instead of
                // assigning a value.
                object[] columnValuesArray = new object[] {
                        null,
                        StartDate,
                        DueDate,
                        null};
                if ((parentmom_orderdetailRowBymom_orderdetail_mom_morder != null)) {
                    // Index 0 of a mom_orderdetail row is its MoDId column, as InitClass adds it
                    // first. For example, a parent detail row with MoDId 42 gives the new row
                    // MoDId 42.
                    columnValuesArray[0] = parentmom_orderdetailRowBymom_orderdetail_mom_morder[0];
                }
                if ((parentmom_orderRowByFK_mom_order_mom_morder != null)) {
                    // Column 3 takes the value in the first column of the mom_order parent row.
                    columnValuesArray[3] = parentmom_orderRowByFK_mom_order_mom_morder[0];
                }
                // ItemArray assigns all four values in one step; a value that cannot be converted
                // to its column's type throws here, before the row is added.
                rowmom_morderRow.ItemArray = columnValuesArray;
                // The row joins the table only here, which is when constraints are checked and the
                // row events fire; an exception leaves the row detached.
                this.Rows.Add(rowmom_morderRow);
                return rowmom_morderRow;
            }
            
            /// <summary>
            /// Looks the row up through the table's primary key and returns null when no row has
            /// that MoDId. DataRowCollection.Find throws when the table has no primary key.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public mom_morderRow FindByMoDId(int MoDId) {
                return ((mom_morderRow)(this.Rows.Find(new object[] {
                            MoDId})));
            }
            
            /// <summary>
            /// Lets foreach run over the table directly. Each item is a row object from Rows, so it
            /// can be cast to mom_morderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the table's structure but none of its rows into a new instance.
            /// The cast expects that instance to be a mom_morderDataTable. InitVars then runs on
            /// the copy, the same step the serialization constructor takes after the base rebuild,
            /// before the clone is returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                mom_morderDataTable cln = ((mom_morderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
        }
    }
}
#pragma warning restore 1591
