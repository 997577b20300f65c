namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    using System;

    public partial class MOrderDS : global::System.Data.DataSet {
        public partial class OrderDetailDataTable : global::System.Data.DataTable, System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailRow AddOrderDetailRow(int DID, OrderRow parentOrderRowByOrderOrderDetail, int SortSeq, string MoClass, string MoTypeCode, string Qty, string MrpQty, string AuxUnitCode, string AuxQty, string ChangeRate, string MoLotCode, string WhCode, string MDeptCode, string OrderType, string OrderCode, string OrderSeq, string DeclaredQty, string QualifiedInQty, string Status, string OrgStatus, string InvCode, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, string RelsDate, string RelsUser, string CloseDate, string OrgClsDate, string Define_22, string Define_23, string Define_24, string Define_25, string Define_26, string Define_27, string Define_28, string Define_29, string Define_30, string Define_31, string Define_32, string Define_33, string Define_34, string Define_35, string Define_36, string Define_37, string LeadTime, string OrdFlag, string WIPType, string SupplyWhCode, string ReasonCode, string SourceMoCode, string SourceQCCode, string SourceMoSeq, string Remark, string CostItemCode, string CostItemName, string AuditStatus, string IsWFControlled, string iVerifyState, string SoType, string SoCode, string SoSeq, string DemandCode, string ManualCode, string SoDId, string ReformFlag, string SourceQCVouchType, string CollectiveFlag) {
                OrderDetailRow rowOrderDetailRow = ((OrderDetailRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        DID,
                        null,
                        SortSeq,
                        MoClass,
                        MoTypeCode,
                        Qty,
                        MrpQty,
                        AuxUnitCode,
                        AuxQty,
                        ChangeRate,
                        MoLotCode,
                        WhCode,
                        MDeptCode,
                        OrderType,
                        OrderCode,
                        OrderSeq,
                        DeclaredQty,
                        QualifiedInQty,
                        Status,
                        OrgStatus,
                        InvCode,
                        InvFree_1,
                        InvFree_2,
                        InvFree_3,
                        InvFree_4,
                        InvFree_5,
                        InvFree_6,
                        InvFree_7,
                        InvFree_8,
                        InvFree_9,
                        InvFree_10,
                        RelsDate,
                        RelsUser,
                        CloseDate,
                        OrgClsDate,
                        Define_22,
                        Define_23,
                        Define_24,
                        Define_25,
                        Define_26,
                        Define_27,
                        Define_28,
                        Define_29,
                        Define_30,
                        Define_31,
                        Define_32,
                        Define_33,
                        Define_34,
                        Define_35,
                        Define_36,
                        Define_37,
                        LeadTime,
                        OrdFlag,
                        WIPType,
                        SupplyWhCode,
                        ReasonCode,
                        SourceMoCode,
                        SourceQCCode,
                        SourceMoSeq,
                        Remark,
                        CostItemCode,
                        CostItemName,
                        AuditStatus,
                        IsWFControlled,
                        iVerifyState,
                        SoType,
                        SoCode,
                        SoSeq,
                        DemandCode,
                        ManualCode,
                        SoDId,
                        ReformFlag,
                        SourceQCVouchType,
                        CollectiveFlag};
                if ((parentOrderRowByOrderOrderDetail != null)) {
                    columnValuesArray[1] = parentOrderRowByOrderOrderDetail[0];
                }
                rowOrderDetailRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowOrderDetailRow);
                return rowOrderDetailRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailRow FindByDID(int DID) {
                return ((OrderDetailRow)(this.Rows.Find(new object[] {
                            DID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                OrderDetailDataTable cln = ((OrderDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderDetailDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDID = base.Columns["DID"];
                this.columnID = base.Columns["ID"];
                this.columnSortSeq = base.Columns["SortSeq"];
                this.columnMoClass = base.Columns["MoClass"];
                this.columnMoTypeCode = base.Columns["MoTypeCode"];
                this.columnQty = base.Columns["Qty"];
                this.columnMrpQty = base.Columns["MrpQty"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnMoLotCode = base.Columns["MoLotCode"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnMDeptCode = base.Columns["MDeptCode"];
                this.columnOrderType = base.Columns["OrderType"];
                this.columnOrderCode = base.Columns["OrderCode"];
                this.columnOrderSeq = base.Columns["OrderSeq"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnQualifiedInQty = base.Columns["QualifiedInQty"];
                this.columnStatus = base.Columns["Status"];
                this.columnOrgStatus = base.Columns["OrgStatus"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnInvFree_1 = base.Columns["InvFree_1"];
                this.columnInvFree_2 = base.Columns["InvFree_2"];
                this.columnInvFree_3 = base.Columns["InvFree_3"];
                this.columnInvFree_4 = base.Columns["InvFree_4"];
                this.columnInvFree_5 = base.Columns["InvFree_5"];
                this.columnInvFree_6 = base.Columns["InvFree_6"];
                this.columnInvFree_7 = base.Columns["InvFree_7"];
                this.columnInvFree_8 = base.Columns["InvFree_8"];
                this.columnInvFree_9 = base.Columns["InvFree_9"];
                this.columnInvFree_10 = base.Columns["InvFree_10"];
                this.columnRelsDate = base.Columns["RelsDate"];
                this.columnRelsUser = base.Columns["RelsUser"];
                this.columnCloseDate = base.Columns["CloseDate"];
                this.columnOrgClsDate = base.Columns["OrgClsDate"];
                this.columnDefine_22 = base.Columns["Define_22"];
                this.columnDefine_23 = base.Columns["Define_23"];
                this.columnDefine_24 = base.Columns["Define_24"];
                this.columnDefine_25 = base.Columns["Define_25"];
                this.columnDefine_26 = base.Columns["Define_26"];
                this.columnDefine_27 = base.Columns["Define_27"];
                this.columnDefine_28 = base.Columns["Define_28"];
                this.columnDefine_29 = base.Columns["Define_29"];
                this.columnDefine_30 = base.Columns["Define_30"];
                this.columnDefine_31 = base.Columns["Define_31"];
                this.columnDefine_32 = base.Columns["Define_32"];
                this.columnDefine_33 = base.Columns["Define_33"];
                this.columnDefine_34 = base.Columns["Define_34"];
                this.columnDefine_35 = base.Columns["Define_35"];
                this.columnDefine_36 = base.Columns["Define_36"];
                this.columnDefine_37 = base.Columns["Define_37"];
                this.columnLeadTime = base.Columns["LeadTime"];
                this.columnOrdFlag = base.Columns["OrdFlag"];
                this.columnWIPType = base.Columns["WIPType"];
                this.columnSupplyWhCode = base.Columns["SupplyWhCode"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnSourceMoCode = base.Columns["SourceMoCode"];
                this.columnSourceQCCode = base.Columns["SourceQCCode"];
                this.columnSourceMoSeq = base.Columns["SourceMoSeq"];
                this.columnRemark = base.Columns["Remark"];
                this.columnCostItemCode = base.Columns["CostItemCode"];
                this.columnCostItemName = base.Columns["CostItemName"];
                this.columnAuditStatus = base.Columns["AuditStatus"];
                this.columnIsWFControlled = base.Columns["IsWFControlled"];
                this.columniVerifyState = base.Columns["iVerifyState"];
                this.columnSoType = base.Columns["SoType"];
                this.columnSoCode = base.Columns["SoCode"];
                this.columnSoSeq = base.Columns["SoSeq"];
                this.columnDemandCode = base.Columns["DemandCode"];
                this.columnManualCode = base.Columns["ManualCode"];
                this.columnSoDId = base.Columns["SoDId"];
                this.columnReformFlag = base.Columns["ReformFlag"];
                this.columnSourceQCVouchType = base.Columns["SourceQCVouchType"];
                this.columnCollectiveFlag = base.Columns["CollectiveFlag"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDID = new global::System.Data.DataColumn("DID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDID);
                this.columnID = new global::System.Data.DataColumn("ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnSortSeq = new global::System.Data.DataColumn("SortSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSortSeq);
                this.columnMoClass = new global::System.Data.DataColumn("MoClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoClass);
                this.columnMoTypeCode = new global::System.Data.DataColumn("MoTypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoTypeCode);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnMrpQty = new global::System.Data.DataColumn("MrpQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMrpQty);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnMoLotCode = new global::System.Data.DataColumn("MoLotCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoLotCode);
                this.columnWhCode = new global::System.Data.DataColumn("WhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnMDeptCode = new global::System.Data.DataColumn("MDeptCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMDeptCode);
                this.columnOrderType = new global::System.Data.DataColumn("OrderType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderType);
                this.columnOrderCode = new global::System.Data.DataColumn("OrderCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderCode);
                this.columnOrderSeq = new global::System.Data.DataColumn("OrderSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderSeq);
                this.columnDeclaredQty = new global::System.Data.DataColumn("DeclaredQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclaredQty);
                this.columnQualifiedInQty = new global::System.Data.DataColumn("QualifiedInQty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedInQty);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnOrgStatus = new global::System.Data.DataColumn("OrgStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgStatus);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnInvFree_1 = new global::System.Data.DataColumn("InvFree_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_1);
                this.columnInvFree_2 = new global::System.Data.DataColumn("InvFree_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_2);
                this.columnInvFree_3 = new global::System.Data.DataColumn("InvFree_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_3);
                this.columnInvFree_4 = new global::System.Data.DataColumn("InvFree_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_4);
                this.columnInvFree_5 = new global::System.Data.DataColumn("InvFree_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_5);
                this.columnInvFree_6 = new global::System.Data.DataColumn("InvFree_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_6);
                this.columnInvFree_7 = new global::System.Data.DataColumn("InvFree_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_7);
                this.columnInvFree_8 = new global::System.Data.DataColumn("InvFree_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_8);
                this.columnInvFree_9 = new global::System.Data.DataColumn("InvFree_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_9);
                this.columnInvFree_10 = new global::System.Data.DataColumn("InvFree_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_10);
                this.columnRelsDate = new global::System.Data.DataColumn("RelsDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsDate);
                this.columnRelsUser = new global::System.Data.DataColumn("RelsUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRelsUser);
                this.columnCloseDate = new global::System.Data.DataColumn("CloseDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCloseDate);
                this.columnOrgClsDate = new global::System.Data.DataColumn("OrgClsDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrgClsDate);
                this.columnDefine_22 = new global::System.Data.DataColumn("Define_22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_22);
                this.columnDefine_23 = new global::System.Data.DataColumn("Define_23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_23);
                this.columnDefine_24 = new global::System.Data.DataColumn("Define_24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_24);
                this.columnDefine_25 = new global::System.Data.DataColumn("Define_25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_25);
                this.columnDefine_26 = new global::System.Data.DataColumn("Define_26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_26);
                this.columnDefine_27 = new global::System.Data.DataColumn("Define_27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_27);
                this.columnDefine_28 = new global::System.Data.DataColumn("Define_28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_28);
                this.columnDefine_29 = new global::System.Data.DataColumn("Define_29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_29);
                this.columnDefine_30 = new global::System.Data.DataColumn("Define_30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_30);
                this.columnDefine_31 = new global::System.Data.DataColumn("Define_31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_31);
                this.columnDefine_32 = new global::System.Data.DataColumn("Define_32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_32);
                this.columnDefine_33 = new global::System.Data.DataColumn("Define_33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_33);
                this.columnDefine_34 = new global::System.Data.DataColumn("Define_34", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_34);
                this.columnDefine_35 = new global::System.Data.DataColumn("Define_35", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_35);
                this.columnDefine_36 = new global::System.Data.DataColumn("Define_36", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_36);
                this.columnDefine_37 = new global::System.Data.DataColumn("Define_37", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine_37);
                this.columnLeadTime = new global::System.Data.DataColumn("LeadTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLeadTime);
                this.columnOrdFlag = new global::System.Data.DataColumn("OrdFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrdFlag);
                this.columnWIPType = new global::System.Data.DataColumn("WIPType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWIPType);
                this.columnSupplyWhCode = new global::System.Data.DataColumn("SupplyWhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSupplyWhCode);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnSourceMoCode = new global::System.Data.DataColumn("SourceMoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoCode);
                this.columnSourceQCCode = new global::System.Data.DataColumn("SourceQCCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCCode);
                this.columnSourceMoSeq = new global::System.Data.DataColumn("SourceMoSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoSeq);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnCostItemCode = new global::System.Data.DataColumn("CostItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostItemCode);
                this.columnCostItemName = new global::System.Data.DataColumn("CostItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCostItemName);
                this.columnAuditStatus = new global::System.Data.DataColumn("AuditStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuditStatus);
                this.columnIsWFControlled = new global::System.Data.DataColumn("IsWFControlled", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsWFControlled);
                this.columniVerifyState = new global::System.Data.DataColumn("iVerifyState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniVerifyState);
                this.columnSoType = new global::System.Data.DataColumn("SoType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoType);
                this.columnSoCode = new global::System.Data.DataColumn("SoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoCode);
                this.columnSoSeq = new global::System.Data.DataColumn("SoSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoSeq);
                this.columnDemandCode = new global::System.Data.DataColumn("DemandCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemandCode);
                this.columnManualCode = new global::System.Data.DataColumn("ManualCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManualCode);
                this.columnSoDId = new global::System.Data.DataColumn("SoDId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoDId);
                this.columnReformFlag = new global::System.Data.DataColumn("ReformFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReformFlag);
                this.columnSourceQCVouchType = new global::System.Data.DataColumn("SourceQCVouchType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCVouchType);
                this.columnCollectiveFlag = new global::System.Data.DataColumn("CollectiveFlag", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCollectiveFlag);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("MOrderDSKey2", new global::System.Data.DataColumn[] {
                                this.columnDID}, true));
                this.columnDID.AllowDBNull = false;
                this.columnDID.Unique = true;
                this.columnReformFlag.DefaultValue = ((object)("False"));
                this.columnSourceQCVouchType.DefaultValue = ((object)("0"));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderDetailRow NewOrderDetailRow() {
                return ((OrderDetailRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderDetailRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(OrderDetailRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrderDetailRowChangedEvent != null)) {
                    this.OrderDetailRowChangedEvent(this, new OrderDetailRowChangeEvent(((OrderDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrderDetailRowChangingEvent != null)) {
                    this.OrderDetailRowChangingEvent(this, new OrderDetailRowChangeEvent(((OrderDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrderDetailRowDeletedEvent != null)) {
                    this.OrderDetailRowDeletedEvent(this, new OrderDetailRowChangeEvent(((OrderDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrderDetailRowDeletingEvent != null)) {
                    this.OrderDetailRowDeletingEvent(this, new OrderDetailRowChangeEvent(((OrderDetailRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveOrderDetailRow(OrderDetailRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MOrderDS ds = new MOrderDS();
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
                attribute2.FixedValue = "OrderDetailDataTable";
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
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class MOrderDetailDataTable : global::System.Data.DataTable, System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnDID;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnDueDate;
            
            private MOrderDetailRowChangeEventHandler MOrderDetailRowChangingEvent;
            
            private MOrderDetailRowChangeEventHandler MOrderDetailRowChangedEvent;
            
            private MOrderDetailRowChangeEventHandler MOrderDetailRowDeletingEvent;
            
            private MOrderDetailRowChangeEventHandler MOrderDetailRowDeletedEvent;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailDataTable() {
                this.TableName = "MOrderDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MOrderDetailDataTable(global::System.Data.DataTable table) {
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
            protected MOrderDetailDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DIDColumn {
                get {
                    return this.columnDID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDateColumn {
                get {
                    return this.columnStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DueDateColumn {
                get {
                    return this.columnDueDate;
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
            public MOrderDetailRow this[int index] {
                get {
                    return ((MOrderDetailRow)(this.Rows[index]));
                }
            }
            
            public event MOrderDetailRowChangeEventHandler MOrderDetailRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.MOrderDetailRowChangingEvent = ((MOrderDetailRowChangeEventHandler)(global::System.Delegate.Combine(this.MOrderDetailRowChangingEvent, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.MOrderDetailRowChangingEvent = ((MOrderDetailRowChangeEventHandler)(global::System.Delegate.Remove(this.MOrderDetailRowChangingEvent, value)));
                }
            }
        }
    }
}
