namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class RemOrderDs : global::System.Data.DataSet, IOrderDs {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class RemOrderDetailsDataTable : global::System.Data.DataTable, IOrderDetailsDataTable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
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
                this.columnIsSfc = new global::System.Data.DataColumn("IsSfc", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsSfc);
                this.columnIsCrp = new global::System.Data.DataColumn("IsCrp", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsCrp);
                this.columnIsQc = new global::System.Data.DataColumn("IsQc", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsQc);
                this.columnCloseDate = new global::System.Data.DataColumn("CloseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseDate);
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
                this.columnPartProLineId = new global::System.Data.DataColumn("PartProLineId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartProLineId);
                this.columnPartProLineDId = new global::System.Data.DataColumn("PartProLineDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartProLineDId);
                this.columnDailyQty = new global::System.Data.DataColumn("DailyQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDailyQty);
                this.columnAuxDailyQty = new global::System.Data.DataColumn("AuxDailyQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxDailyQty);
                this.columnDays = new global::System.Data.DataColumn("Days", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDays);
                this.columnFUSD = new global::System.Data.DataColumn("FUSD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUSD);
                this.columnFUCD = new global::System.Data.DataColumn("FUCD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFUCD);
                this.columnLUSD = new global::System.Data.DataColumn("LUSD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLUSD);
                this.columnLUCD = new global::System.Data.DataColumn("LUCD", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLUCD);
                this.columnOrdFlag = new global::System.Data.DataColumn("OrdFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrdFlag);
                this.columnUfts2 = new global::System.Data.DataColumn("Ufts2", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts2);
                this.columnRelsDate = new global::System.Data.DataColumn("RelsDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsDate);
                this.columnRelsUser = new global::System.Data.DataColumn("RelsUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsUser);
                this.columnOrgDays = new global::System.Data.DataColumn("OrgDays", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgDays);
                this.columnOpScheduleType = new global::System.Data.DataColumn("OpScheduleType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpScheduleType);
                this.columnMpsUfts = new global::System.Data.DataColumn("MpsUfts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMpsUfts);
                this.columnWcId = new global::System.Data.DataColumn("WcId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWcId);
                this.columnIsAllocateIss = new global::System.Data.DataColumn("IsAllocateIss", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAllocateIss);
                this.columnWIPType = new global::System.Data.DataColumn("WIPType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                this.columnSupplyWhCode = new global::System.Data.DataColumn("SupplyWhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplyWhCode);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnCopyMoDId = new global::System.Data.DataColumn("CopyMoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCopyMoDId);
                this.columnCopyBomId = new global::System.Data.DataColumn("CopyBomId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCopyBomId);
                this.columnCopyRoutingId = new global::System.Data.DataColumn("CopyRoutingId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCopyRoutingId);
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
                this.columnRelsTime = new global::System.Data.DataColumn("RelsTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsTime);
                this.columnCloseUser = new global::System.Data.DataColumn("CloseUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseUser);
                this.columnCloseTime = new global::System.Data.DataColumn("CloseTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseTime);
                this.columnOrgClsTime = new global::System.Data.DataColumn("OrgClsTime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgClsTime);
                this.columnCostItemCode = new global::System.Data.DataColumn("CostItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostItemCode);
                this.columnCostItemName = new global::System.Data.DataColumn("CostItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostItemName);
                this.columnAuditStatus = new global::System.Data.DataColumn("AuditStatus", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuditStatus);
                this.columnIsWFControlled = new global::System.Data.DataColumn("IsWFControlled", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsWFControlled);
                this.columniVerifyState = new global::System.Data.DataColumn("iVerifyState", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniVerifyState);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("RemOrderDsKey3", new global::System.Data.DataColumn[] {
                                this.columnMoDId}, true));
                this.columnMoDId.AutoIncrement = true;
                this.columnMoDId.AllowDBNull = false;
                this.columnMoDId.Unique = true;
                this.columnMoClass.DefaultValue = ((byte)(1));
                this.columnQty.DefaultValue = ((decimal)(0));
                this.columnMrpQty.DefaultValue = ((decimal)(0));
                this.columnSoType.DefaultValue = ((byte)(0));
                this.columnSoDId.DefaultValue = ((int)(0));
                this.columnDeclaredQty.DefaultValue = ((decimal)(0));
                this.columnQualifiedInQty.DefaultValue = ((decimal)(0));
                this.columnStatus.DefaultValue = ((byte)(1));
                this.columnOrgStatus.DefaultValue = ((byte)(1));
                this.columnBomId.DefaultValue = ((int)(0));
                this.columnRoutingId.DefaultValue = ((int)(0));
                this.columnCustBomId.DefaultValue = ((int)(0));
                this.columnDemandId.DefaultValue = ((int)(0));
                this.columnPartId.DefaultValue = ((int)(0));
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
                this.columnUfts1.ReadOnly = true;
                this.columnLeadTime.DefaultValue = ((int)(0));
                this.columnPartProLineId.DefaultValue = ((int)(0));
                this.columnPartProLineDId.DefaultValue = ((int)(0));
                this.columnDailyQty.DefaultValue = ((decimal)(0));
                this.columnDays.DefaultValue = ((int)(0));
                this.columnOrdFlag.DefaultValue = false;
                this.columnUfts2.ReadOnly = true;
                this.columnOrgDays.DefaultValue = ((decimal)(0));
                this.columnOpScheduleType.DefaultValue = ((byte)(1));
                this.columnWcId.DefaultValue = ((int)(0));
                this.columnIsAllocateIss.DefaultValue = false;
                this.columnWIPType.DefaultValue = ((byte)(5));
                this.columnCopyMoDId.DefaultValue = ((int)(0));
                this.columnCopyBomId.DefaultValue = ((int)(0));
                this.columnCopyRoutingId.DefaultValue = ((int)(0));
                this.columnSourceMoCode.MaxLength = 30;
                this.columnSourceMoId.DefaultValue = ((int)(0));
                this.columnSourceMoDId.DefaultValue = ((int)(0));
                this.columnSourceQCCode.MaxLength = 30;
                this.columnSourceQCId.DefaultValue = ((int)(0));
                this.columnSourceQCDId.DefaultValue = ((int)(0));
                this.columnCloseUser.MaxLength = 20;
                this.columnCostItemCode.MaxLength = 20;
                this.columnCostItemName.MaxLength = 60;
                this.columnAuditStatus.DefaultValue = ((short)(1));
                this.columnIsWFControlled.DefaultValue = ((short)(0));
                this.columniVerifyState.DefaultValue = ((int)(0));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public RemOrderDetailsRow NewRemOrderDetailsRow() {
                return ((RemOrderDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RemOrderDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(RemOrderDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RemOrderDetailsRowChanged != null)) {
                    this.RemOrderDetailsRowChanged(this, new RemOrderDetailsRowChangeEvent(((RemOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RemOrderDetailsRowChanging != null)) {
                    this.RemOrderDetailsRowChanging(this, new RemOrderDetailsRowChangeEvent(((RemOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RemOrderDetailsRowDeleted != null)) {
                    this.RemOrderDetailsRowDeleted(this, new RemOrderDetailsRowChangeEvent(((RemOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RemOrderDetailsRowDeleting != null)) {
                    this.RemOrderDetailsRowDeleting(this, new RemOrderDetailsRowChangeEvent(((RemOrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public void RemoveRemOrderDetailsRow(RemOrderDetailsRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                RemOrderDs ds = new RemOrderDs();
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
                attribute2.FixedValue = "RemOrderDetailsDataTable";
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
            
            global::System.Data.DataRow[] IDataTable.Select() {
				return Select();
			}
			
			global::System.Data.DataRow[] IDataTable.Select(string filterExpression) {
				return Select(filterExpression);
			}
			
			global::System.Data.DataRow[] IDataTable.Select(string filterExpression, string sort) {
				return Select(filterExpression, sort);
			}
			
			global::System.Data.DataRow[] IDataTable.Select(string filterExpression, string sort, global::System.Data.DataViewRowState recordStates) {
				return Select(filterExpression, sort, recordStates);
			}
		}
    }
}

#pragma warning restore 1591
