#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    

    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet, IOrderDs {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MOrderDetailsDataTable : global::System.Data.DataTable, IOrderDetailsDataTable, IDataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Builds the table schema. Each column gets a name, a CLR type, no expression and
            /// MappingType.Element, so it is written as a child element in XML. Columns are added
            /// in this order and take ordinals from it: MoDId is 0, MoId 1, SortSeq 2. After that
            /// come the primary key, the defaults, read-only flags and length limits. It has to run
            /// before any row exists. A second column with the same name would make Columns.Add
            /// throw a DuplicateNameException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // MoDId is the row identity. Lines near the end make it auto-increment, non-null
                // and the primary key.
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                // Byte columns such as MoClass hold only 0 to 255, so a value like 300 is refused
                // when it is assigned to the row.
                this.columnMoClass = new global::System.Data.DataColumn("MoClass", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoClass);
                this.columnMoTypeId = new global::System.Data.DataColumn("MoTypeId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoTypeId);
                // Quantity columns use decimal, so amounts such as 0.1 are kept exactly, unlike
                // the double columns Define26 and Define27 further down.
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnMrpQty = new global::System.Data.DataColumn("MrpQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMrpQty);
                // String columns with no MaxLength, such as AuxUnitCode here, put no length limit
                // on their values. Only the few columns given a MaxLength near the end are
                // checked.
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
                // Free1 through Free10 all default to an empty string later in this method, so a
                // new row holds a string in each of them rather than DBNull.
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
                // IsSfc, IsCrp and IsQc are bool columns that default to false further down.
                this.columnIsSfc = new global::System.Data.DataColumn("IsSfc", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSfc);
                this.columnIsCrp = new global::System.Data.DataColumn("IsCrp", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCrp);
                this.columnIsQc = new global::System.Data.DataColumn("IsQc", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsQc);
                // DateTime columns get no default here, so a new row leaves CloseDate and the
                // other dates as DBNull until they are set.
                this.columnCloseDate = new global::System.Data.DataColumn("CloseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseDate);
                // Ufts1 holds a byte array and is made read-only further down. It is set at
                // creation or load, not edited through a row.
                this.columnUfts1 = new global::System.Data.DataColumn("Ufts1", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts1);
                this.columnDefine22 = new global::System.Data.DataColumn("Define22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new global::System.Data.DataColumn("Define23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new global::System.Data.DataColumn("Define24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new global::System.Data.DataColumn("Define25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                // Define26 and Define27 use double while the other Define columns use string, int
                // or DateTime. Code that reads them through the untyped indexer must cast to
                // match.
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
                // Define36 and Define37 are DateTime columns with no default, so they start as
                // DBNull like the other date columns.
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnLeadTime = new global::System.Data.DataColumn("LeadTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeadTime);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                // Ufts2 is a second byte array column and is read-only, just like Ufts1.
                this.columnUfts2 = new global::System.Data.DataColumn("Ufts2", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts2);
                this.columnOrdFlag = new global::System.Data.DataColumn("OrdFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrdFlag);
                this.columnRelsDate = new global::System.Data.DataColumn("RelsDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsDate);
                this.columnRelsUser = new global::System.Data.DataColumn("RelsUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsUser);
                this.columnOpScheduleType = new global::System.Data.DataColumn("OpScheduleType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpScheduleType);
                // MpsUfts is a string column, unlike the byte array columns Ufts1 and Ufts2, so it
                // cannot be compared with them directly without a conversion.
                this.columnMpsUfts = new global::System.Data.DataColumn("MpsUfts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMpsUfts);
                this.columnIsAllocateIss = new global::System.Data.DataColumn("IsAllocateIss", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAllocateIss);
                this.columnWIPType = new global::System.Data.DataColumn("WIPType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                this.columnSupplyWhCode = new global::System.Data.DataColumn("SupplyWhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplyWhCode);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                // iVerifyState uses short, so it holds -32768 to 32767. Its default below is cast
                // to short to match.
                this.columniVerifyState = new global::System.Data.DataColumn("iVerifyState", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniVerifyState);
                this.columniReturnCount = new global::System.Data.DataColumn("iReturnCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniReturnCount);
                // IsWFControlled is stored as int, not bool, and defaults to 0, so it is checked
                // by number rather than as a flag.
                this.columnIsWFControlled = new global::System.Data.DataColumn("IsWFControlled", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsWFControlled);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnCopyMoDId = new global::System.Data.DataColumn("CopyMoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCopyMoDId);
                this.columnCopyBomId = new global::System.Data.DataColumn("CopyBomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCopyBomId);
                this.columnCopyRoutingId = new global::System.Data.DataColumn("CopyRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCopyRoutingId);
                this.columnOrgClsTime = new global::System.Data.DataColumn("OrgClsTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgClsTime);
                this.columnCloseTime = new global::System.Data.DataColumn("CloseTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseTime);
                this.columnCloseUser = new global::System.Data.DataColumn("CloseUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseUser);
                this.columnRelsTime = new global::System.Data.DataColumn("RelsTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsTime);
                this.columnSourceQCDId = new global::System.Data.DataColumn("SourceQCDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCDId);
                this.columnSourceQCId = new global::System.Data.DataColumn("SourceQCId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCId);
                this.columnSourceQCCode = new global::System.Data.DataColumn("SourceQCCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCCode);
                this.columnSourceMoDId = new global::System.Data.DataColumn("SourceMoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoDId);
                this.columnSourceMoId = new global::System.Data.DataColumn("SourceMoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoId);
                this.columnSourceMoCode = new global::System.Data.DataColumn("SourceMoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoCode);
                this.columnSourceMoSeq = new global::System.Data.DataColumn("SourceMoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoSeq);
                this.columnCostItemCode = new global::System.Data.DataColumn("CostItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostItemCode);
                this.columnCostItemName = new global::System.Data.DataColumn("CostItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostItemName);
                this.columnAuditStatus = new global::System.Data.DataColumn("AuditStatus", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuditStatus);
                // Passing true as isPrimaryKey makes MoDId the table's PrimaryKey, which lets
                // Rows.Find look rows up by MoDId. Adding a second row with a MoDId already
                // present raises a ConstraintException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("MOrderDsKey2", new global::System.Data.DataColumn[] {
                                this.columnMoDId}, true));
                // With no seed or step set here, MoDId counts from the DataColumn defaults: seed 0
                // and step 1. The first new row gets 0, the second 1, and so on.
                this.columnMoDId.AutoIncrement = true;
                // A row whose MoDId is null cannot be added, which the primary key also needs.
                this.columnMoDId.AllowDBNull = false;
                // Agrees with the unique constraint added above, so no second constraint is needed
                // for MoDId.
                this.columnMoDId.Unique = true;
                // Default values are applied when NewRow creates a row. A column with no default
                // starts as DBNull, so reading it through a typed accessor before it is set can
                // fail.
                this.columnSortSeq.DefaultValue = 0;
                // A new row starts with MoClass 1. The cast to byte matches the column type,
                // because an int default would be refused for a byte column.
                this.columnMoClass.DefaultValue = ((byte)(1));
                // Qty and MrpQty start at decimal zero, so adding them up over new rows needs no
                // null checks.
                this.columnQty.DefaultValue = ((decimal)(0));
                this.columnMrpQty.DefaultValue = ((decimal)(0));
                this.columnSoType.DefaultValue = ((byte)(0));
                this.columnSoDId.DefaultValue = 0;
                this.columnDeclaredQty.DefaultValue = ((decimal)(0));
                this.columnQualifiedInQty.DefaultValue = ((decimal)(0));
                // Status and OrgStatus both start at 1, so a fresh row has the same value in both.
                this.columnStatus.DefaultValue = ((byte)(1));
                this.columnOrgStatus.DefaultValue = ((byte)(1));
                // BomId, RoutingId, CustBomId and DemandId start at 0, not DBNull, so a new row
                // holds 0 in these id fields until they are set.
                this.columnBomId.DefaultValue = 0;
                this.columnRoutingId.DefaultValue = 0;
                this.columnCustBomId.DefaultValue = 0;
                this.columnDemandId.DefaultValue = 0;
                // Free1 through Free10 start as empty strings instead of DBNull.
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
                this.columnIsSfc.DefaultValue = false;
                this.columnIsCrp.DefaultValue = false;
                this.columnIsQc.DefaultValue = false;
                // Once the row belongs to the table, writing Ufts1 through it raises a
                // ReadOnlyException.
                this.columnUfts1.ReadOnly = true;
                this.columnLeadTime.DefaultValue = 0;
                this.columnUfts2.ReadOnly = true;
                this.columnOrdFlag.DefaultValue = false;
                // OpScheduleType starts at byte 1 and WIPType a few lines down at byte 5. Both
                // casts match the byte column type.
                this.columnOpScheduleType.DefaultValue = ((byte)(1));
                this.columnIsAllocateIss.DefaultValue = false;
                this.columnWIPType.DefaultValue = ((byte)(5));
                // The short cast matches the short type of iVerifyState. A plain int zero would
                // not match it.
                this.columniVerifyState.DefaultValue = ((short)(0));
                this.columniReturnCount.DefaultValue = 0;
                this.columnIsWFControlled.DefaultValue = 0;
                // CopyMoDId, CopyBomId and CopyRoutingId start at 0, like the other id columns
                // that have defaults.
                this.columnCopyMoDId.DefaultValue = 0;
                this.columnCopyBomId.DefaultValue = 0;
                this.columnCopyRoutingId.DefaultValue = 0;
                // CloseUser holds at most 20 characters. Assigning a 21-character string raises an
                // ArgumentException.
                this.columnCloseUser.MaxLength = 20;
                this.columnSourceQCDId.DefaultValue = 0;
                this.columnSourceQCId.DefaultValue = 0;
                // SourceQCCode and SourceMoCode hold at most 30 characters each. Longer values are
                // refused when assigned.
                this.columnSourceQCCode.MaxLength = 30;
                this.columnSourceMoDId.DefaultValue = 0;
                this.columnSourceMoId.DefaultValue = 0;
                this.columnSourceMoCode.MaxLength = 30;
                // CostItemCode allows 20 characters and CostItemName 60. A longer value throws
                // before it reaches the row.
                this.columnCostItemCode.MaxLength = 20;
                this.columnCostItemName.MaxLength = 60;
                // AuditStatus is an int column and new rows start at 1.
                this.columnAuditStatus.DefaultValue = 1;
            }
            
            /// <summary>
            /// Returns a row that is not yet in the table, with its defaults filled in, for example
            /// SortSeq 0 and Status 1. The caller must add it with Rows.Add before it takes part in
            /// the primary key check or the row events. The cast works because NewRowFromBuilder
            /// always builds a MOrderDetailsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow NewMOrderDetailsRow() {
                return ((MOrderDetailsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this whenever it needs a new row, both from NewRow and while loading
            /// data. Returning MOrderDetailsRow here is what makes every row of this table that
            /// typed row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MOrderDetailsRow(builder);
            }
            
            /// <summary>
            /// Gives the row class to DataTable code that needs the row type, such as code that
            /// makes arrays of rows. It must match the type built in NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(MOrderDetailsRow);
            }
            
            /// <summary>
            /// The base call raises the ordinary RowChanged event first. Then the typed event gets
            /// the same row, cast to MOrderDetailsRow, together with the action, such as Add or
            /// Change. Subscribers to either event see the row once the change is done.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.MOrderDetailsRowChanged != null)) {
                    this.MOrderDetailsRowChanged(this, new MOrderDetailsRowChangeEvent(((MOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a change is committed. If a handler of the base event or the typed event
            /// throws, the change is abandoned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.MOrderDetailsRowChanging != null)) {
                    this.MOrderDetailsRowChanging(this, new MOrderDetailsRowChangeEvent(((MOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row is marked deleted. The cast relies on every row being a
            /// MOrderDetailsRow, which NewRowFromBuilder ensures.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.MOrderDetailsRowDeleted != null)) {
                    this.MOrderDetailsRowDeleted(this, new MOrderDetailsRowChangeEvent(((MOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a deletion is applied, with the row still readable, so handlers can
            /// inspect its values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.MOrderDetailsRowDeleting != null)) {
                    this.MOrderDetailsRowDeleting(this, new MOrderDetailsRowChangeEvent(((MOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once instead of marking it
            /// Deleted. A data adapter update therefore sees no deletion for it. Call Delete on the
            /// row when the deletion must be saved. A row that is not in this table makes Remove
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveMOrderDetailsRow(MOrderDetailsRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the XML schema type for this table and makes sure the data set schema is in
            /// xs. The type is a sequence that allows any number of elements from the XML Schema
            /// namespace, then at least one element from the diffgram namespace. It also has two
            /// fixed attributes that name the data set namespace and this table's type name. If xs
            /// already holds a matching data set schema, that schema is kept and nothing is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new MOrderDs is made only to read its Namespace and its serializable schema,
                // not to hold data.
                MOrderDs ds = new MOrderDs();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // decimal.MaxValue is used as the upper limit, so the first wildcard allows any
                // number of schema elements, from zero up.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // The diffgram wildcard has MinOccurs 1 and, with MaxOccurs left unset, occurs
                // exactly once.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // The fixed value ties the schema to the data set's Namespace, so XML with another
                // namespace value does not match this type.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "MOrderDetailsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // Gets the data set schema that may need to be added to xs. Its TargetNamespace
                // decides which schemas it is compared with.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // Only schemas in the same target namespace can duplicate this one. If there are
                // none, control goes straight to xs.Add.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // dsSchema is written once into s1. Each candidate is written into s2, and
                        // SetLength(0) clears s2 first so bytes from the last candidate do not
                        // remain.
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Comparing lengths first skips any candidate whose serialized size
                            // differs, without reading a byte.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // The loop body is empty because the condition does the work: each
                                // test reads one byte from each stream, which moves both positions
                                // on, and stops at the end of s1 or when two bytes differ.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // When the scan has reached the end of s1, the candidate counts as
                                // the same schema. The type is returned and xs is left as it was.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both memory streams whether the method returns
                        // from inside the loop or throws.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when xs has no schema in this namespace or no candidate matched. The
                // data set schema is added before the type is returned.
                xs.Add(dsSchema);
                return type;
            }

            /// <summary>
            /// The IDataTable Select members are explicit interface implementations. The
            /// unqualified Select calls below bind to DataTable's public overloads, not to these
            /// members, so they do not call themselves.
            /// </summary>
            global::System.Data.DataRow[] IDataTable.Select() {
                return base.Select();
           }

            /// <summary>
            /// Returns the rows that match filterExpression, in default order. A bad expression
            /// makes DataTable.Select throw.
            /// </summary>
            global::System.Data.DataRow[] IDataTable.Select(string filterExpression) {
                return Select(filterExpression);
            }

            /// <summary>
            /// Adds a sort string, such as a column name followed by ASC or DESC, to order the rows
            /// it returns.
            /// </summary>
            global::System.Data.DataRow[] IDataTable.Select(string filterExpression, string sort) {
                return Select(filterExpression, sort);
            }

            /// <summary>
            /// recordStates limits which row versions are searched, for example only added or only
            /// deleted rows.
            /// </summary>
            global::System.Data.DataRow[] IDataTable.Select(string filterExpression, string sort, global::System.Data.DataViewRowState recordStates) {
                return Select(filterExpression, sort, recordStates);
            }
        }

        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class MoAllocatesDataTable : global::System.Data.DataTable, IMoAllocatesDataTable, IDataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Each field holds the DataColumn that the matching Column property below returns. The
            /// property returns null until the field has been set.
            /// </summary>
            private global::System.Data.DataColumn columnAllocateId;
            private global::System.Data.DataColumn columnMoDId;
            private global::System.Data.DataColumn columnSortSeq;
            private global::System.Data.DataColumn columnOpSeq;
            private global::System.Data.DataColumn columnComponentId;
            private global::System.Data.DataColumn columnFVFlag;
            /// <summary>
            /// BaseQtyN and BaseQtyD are separate columns next to ParentScrap and CompScrap. The
            /// code here only declares them, with no link between them.
            /// </summary>
            private global::System.Data.DataColumn columnBaseQtyN;
            private global::System.Data.DataColumn columnBaseQtyD;
            private global::System.Data.DataColumn columnParentScrap;
            private global::System.Data.DataColumn columnCompScrap;
            private global::System.Data.DataColumn columnQty;
            private global::System.Data.DataColumn columnIssQty;
            private global::System.Data.DataColumn columnDeclaredQty;
            private global::System.Data.DataColumn columnStartDemDate;
            private global::System.Data.DataColumn columnEndDemDate;
            private global::System.Data.DataColumn columnWhCode;
            private global::System.Data.DataColumn columnLotNo;
            private global::System.Data.DataColumn columnWIPType;
            private global::System.Data.DataColumn columnIsByproduct;
            private global::System.Data.DataColumn columnIsQc;
            private global::System.Data.DataColumn columnOffset;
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
            /// This table has one Ufts column, while the detail table above has Ufts1 and Ufts2.
            /// </summary>
            private global::System.Data.DataColumn columnUfts;
            private global::System.Data.DataColumn columnOpComponentId;
            private global::System.Data.DataColumn columnDAllocateSubFlag;
            private global::System.Data.DataColumn columnAuxUnitCode;
            private global::System.Data.DataColumn columnChangeRate;
            private global::System.Data.DataColumn columnAuxBaseQtyN;
            private global::System.Data.DataColumn columnAuxQty;
            private global::System.Data.DataColumn columnReplenishQty;
            private global::System.Data.DataColumn columnRemark;
            private global::System.Data.DataColumn columnTransQty;
            private global::System.Data.DataColumn columnProductType;

            /// <summary>
            /// Typed row events for this table. Each is null until something subscribes, so code
            /// that raises them has to check for null first.
            /// </summary>
            public event MoAllocatesRowChangeEventHandler MoAllocatesRowChanging;

            public event MoAllocatesRowChangeEventHandler MoAllocatesRowChanged;

            public event MoAllocatesRowChangeEventHandler MoAllocatesRowDeleting;

            public event MoAllocatesRowChangeEventHandler MoAllocatesRowDeleted;


            /// <summary>
            /// Gives IMoAllocatesDataTable callers the row at index through the table's own
            /// indexer, returned as the interface type. An index out of range throws as it does for
            /// the table's rows.
            /// </summary>
            IMoAllocatesRow IMoAllocatesDataTable.this[int index] {
                get {
                    return this[index];
                }
            }

            /// <summary>
            /// Creates an empty table named MoAllocates and sets up its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesDataTable() {
                this.TableName = "MoAllocates";
                // InitClass runs between BeginInit and EndInit, so the table counts as being set
                // up while the columns are added. Any deferred checks run only when EndInit is
                // called.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies table-level settings from an existing table, not its columns or rows. This
            /// constructor does not set the column fields itself. Because table.DataSet is read,
            /// the source table must belong to a data set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoAllocatesDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // A setting is copied only when it differs from the source's data set. Otherwise
                // it is left for this table to take from the data set it is added to.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names, so two cultures with the same name
                // count as equal.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied every time, even when they match the data
                // set.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base constructor restores the table from serialized data. InitVars runs after
            /// that, so it works on the restored columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected MoAllocatesDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column accessors give callers the DataColumn objects for filters, sorting or the
            /// untyped indexer, without looking them up by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllocateIdColumn {
                get {
                    return this.columnAllocateId;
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
            public global::System.Data.DataColumn OpSeqColumn {
                get {
                    return this.columnOpSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComponentIdColumn {
                get {
                    return this.columnComponentId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FVFlagColumn {
                get {
                    return this.columnFVFlag;
                }
            }
            
            /// <summary>
            /// BaseQtyNColumn and BaseQtyDColumn return their two fields separately. Nothing here
            /// links the two columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseQtyNColumn {
                get {
                    return this.columnBaseQtyN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BaseQtyDColumn {
                get {
                    return this.columnBaseQtyD;
                }
            }
            
            /// <summary>
            /// Returns the ParentScrap column field, which is null until the columns are set up,
            /// like every accessor here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ParentScrapColumn {
                get {
                    return this.columnParentScrap;
                }
            }
        }
    }
}
#pragma warning restore 1591
