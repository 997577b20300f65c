namespace SelsaRo.U8.WELNOREN.DTF.DataSchema {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDS : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class OrderDetailRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoSeq {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DemandCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.DemandCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“DemandCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.DemandCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ManualCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.ManualCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“ManualCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ManualCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoDId {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReformFlag {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.ReformFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“ReformFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.ReformFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceQCVouchType {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.SourceQCVouchTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“SourceQCVouchType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.SourceQCVouchTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CollectiveFlag {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetail.CollectiveFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“OrderDetail”中列“CollectiveFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetail.CollectiveFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow OrderRow {
                get {
                    return ((OrderRow)(this.GetParentRow(this.Table.ParentRelations["OrderOrderDetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["OrderOrderDetail"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableOrderDetail.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableOrderDetail.IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableOrderDetail.SortSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableOrderDetail.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoClassNull() {
                return this.IsNull(this.tableOrderDetail.MoClassColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoClassNull() {
                this[this.tableOrderDetail.MoClassColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoTypeCodeNull() {
                return this.IsNull(this.tableOrderDetail.MoTypeCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoTypeCodeNull() {
                this[this.tableOrderDetail.MoTypeCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tableOrderDetail.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tableOrderDetail.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMrpQtyNull() {
                return this.IsNull(this.tableOrderDetail.MrpQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMrpQtyNull() {
                this[this.tableOrderDetail.MrpQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableOrderDetail.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableOrderDetail.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tableOrderDetail.AuxQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tableOrderDetail.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableOrderDetail.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableOrderDetail.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoLotCodeNull() {
                return this.IsNull(this.tableOrderDetail.MoLotCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoLotCodeNull() {
                this[this.tableOrderDetail.MoLotCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tableOrderDetail.WhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tableOrderDetail.WhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMDeptCodeNull() {
                return this.IsNull(this.tableOrderDetail.MDeptCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMDeptCodeNull() {
                this[this.tableOrderDetail.MDeptCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderTypeNull() {
                return this.IsNull(this.tableOrderDetail.OrderTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderTypeNull() {
                this[this.tableOrderDetail.OrderTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderCodeNull() {
                return this.IsNull(this.tableOrderDetail.OrderCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderCodeNull() {
                this[this.tableOrderDetail.OrderCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderSeqNull() {
                return this.IsNull(this.tableOrderDetail.OrderSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderSeqNull() {
                this[this.tableOrderDetail.OrderSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tableOrderDetail.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tableOrderDetail.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedInQtyNull() {
                return this.IsNull(this.tableOrderDetail.QualifiedInQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedInQtyNull() {
                this[this.tableOrderDetail.QualifiedInQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableOrderDetail.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableOrderDetail.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgStatusNull() {
                return this.IsNull(this.tableOrderDetail.OrgStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgStatusNull() {
                this[this.tableOrderDetail.OrgStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableOrderDetail.InvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableOrderDetail.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_1Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_1Null() {
                this[this.tableOrderDetail.InvFree_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_2Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_2Null() {
                this[this.tableOrderDetail.InvFree_2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_3Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_3Null() {
                this[this.tableOrderDetail.InvFree_3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_4Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_4Null() {
                this[this.tableOrderDetail.InvFree_4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_5Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_5Null() {
                this[this.tableOrderDetail.InvFree_5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_6Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_6Null() {
                this[this.tableOrderDetail.InvFree_6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_7Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_7Null() {
                this[this.tableOrderDetail.InvFree_7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_8Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_8Null() {
                this[this.tableOrderDetail.InvFree_8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_9Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_9Null() {
                this[this.tableOrderDetail.InvFree_9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvFree_10Null() {
                return this.IsNull(this.tableOrderDetail.InvFree_10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvFree_10Null() {
                this[this.tableOrderDetail.InvFree_10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsDateNull() {
                return this.IsNull(this.tableOrderDetail.RelsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsDateNull() {
                this[this.tableOrderDetail.RelsDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsUserNull() {
                return this.IsNull(this.tableOrderDetail.RelsUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsUserNull() {
                this[this.tableOrderDetail.RelsUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseDateNull() {
                return this.IsNull(this.tableOrderDetail.CloseDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseDateNull() {
                this[this.tableOrderDetail.CloseDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgClsDateNull() {
                return this.IsNull(this.tableOrderDetail.OrgClsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgClsDateNull() {
                this[this.tableOrderDetail.OrgClsDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_22Null() {
                return this.IsNull(this.tableOrderDetail.Define_22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_22Null() {
                this[this.tableOrderDetail.Define_22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_23Null() {
                return this.IsNull(this.tableOrderDetail.Define_23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_23Null() {
                this[this.tableOrderDetail.Define_23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_24Null() {
                return this.IsNull(this.tableOrderDetail.Define_24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_24Null() {
                this[this.tableOrderDetail.Define_24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_25Null() {
                return this.IsNull(this.tableOrderDetail.Define_25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_25Null() {
                this[this.tableOrderDetail.Define_25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_26Null() {
                return this.IsNull(this.tableOrderDetail.Define_26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_26Null() {
                this[this.tableOrderDetail.Define_26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_27Null() {
                return this.IsNull(this.tableOrderDetail.Define_27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_27Null() {
                this[this.tableOrderDetail.Define_27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_28Null() {
                return this.IsNull(this.tableOrderDetail.Define_28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_28Null() {
                this[this.tableOrderDetail.Define_28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_29Null() {
                return this.IsNull(this.tableOrderDetail.Define_29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_29Null() {
                this[this.tableOrderDetail.Define_29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_30Null() {
                return this.IsNull(this.tableOrderDetail.Define_30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_30Null() {
                this[this.tableOrderDetail.Define_30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_31Null() {
                return this.IsNull(this.tableOrderDetail.Define_31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_31Null() {
                this[this.tableOrderDetail.Define_31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_32Null() {
                return this.IsNull(this.tableOrderDetail.Define_32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_32Null() {
                this[this.tableOrderDetail.Define_32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_33Null() {
                return this.IsNull(this.tableOrderDetail.Define_33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_33Null() {
                this[this.tableOrderDetail.Define_33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_34Null() {
                return this.IsNull(this.tableOrderDetail.Define_34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_34Null() {
                this[this.tableOrderDetail.Define_34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_35Null() {
                return this.IsNull(this.tableOrderDetail.Define_35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_35Null() {
                this[this.tableOrderDetail.Define_35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_36Null() {
                return this.IsNull(this.tableOrderDetail.Define_36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_36Null() {
                this[this.tableOrderDetail.Define_36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine_37Null() {
                return this.IsNull(this.tableOrderDetail.Define_37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine_37Null() {
                this[this.tableOrderDetail.Define_37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLeadTimeNull() {
                return this.IsNull(this.tableOrderDetail.LeadTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLeadTimeNull() {
                this[this.tableOrderDetail.LeadTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrdFlagNull() {
                return this.IsNull(this.tableOrderDetail.OrdFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrdFlagNull() {
                this[this.tableOrderDetail.OrdFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tableOrderDetail.WIPTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                this[this.tableOrderDetail.WIPTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplyWhCodeNull() {
                return this.IsNull(this.tableOrderDetail.SupplyWhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplyWhCodeNull() {
                this[this.tableOrderDetail.SupplyWhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableOrderDetail.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tableOrderDetail.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoCodeNull() {
                return this.IsNull(this.tableOrderDetail.SourceMoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoCodeNull() {
                this[this.tableOrderDetail.SourceMoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCCodeNull() {
                return this.IsNull(this.tableOrderDetail.SourceQCCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCCodeNull() {
                this[this.tableOrderDetail.SourceQCCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoSeqNull() {
                return this.IsNull(this.tableOrderDetail.SourceMoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoSeqNull() {
                this[this.tableOrderDetail.SourceMoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableOrderDetail.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableOrderDetail.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCostItemCodeNull() {
                return this.IsNull(this.tableOrderDetail.CostItemCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCostItemCodeNull() {
                this[this.tableOrderDetail.CostItemCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCostItemNameNull() {
                return this.IsNull(this.tableOrderDetail.CostItemNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCostItemNameNull() {
                this[this.tableOrderDetail.CostItemNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuditStatusNull() {
                return this.IsNull(this.tableOrderDetail.AuditStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuditStatusNull() {
                this[this.tableOrderDetail.AuditStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsWFControlledNull() {
                return this.IsNull(this.tableOrderDetail.IsWFControlledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsWFControlledNull() {
                this[this.tableOrderDetail.IsWFControlledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiVerifyStateNull() {
                return this.IsNull(this.tableOrderDetail.iVerifyStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiVerifyStateNull() {
                this[this.tableOrderDetail.iVerifyStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tableOrderDetail.SoTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tableOrderDetail.SoTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tableOrderDetail.SoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tableOrderDetail.SoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tableOrderDetail.SoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tableOrderDetail.SoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandCodeNull() {
                return this.IsNull(this.tableOrderDetail.DemandCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandCodeNull() {
                this[this.tableOrderDetail.DemandCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManualCodeNull() {
                return this.IsNull(this.tableOrderDetail.ManualCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManualCodeNull() {
                this[this.tableOrderDetail.ManualCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tableOrderDetail.SoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                this[this.tableOrderDetail.SoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReformFlagNull() {
                return this.IsNull(this.tableOrderDetail.ReformFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReformFlagNull() {
                this[this.tableOrderDetail.ReformFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCVouchTypeNull() {
                return this.IsNull(this.tableOrderDetail.SourceQCVouchTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCVouchTypeNull() {
                this[this.tableOrderDetail.SourceQCVouchTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCollectiveFlagNull() {
                return this.IsNull(this.tableOrderDetail.CollectiveFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCollectiveFlagNull() {
                this[this.tableOrderDetail.CollectiveFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AllocateRow[] GetAllocateRows() {
                if ((this.Table.ChildRelations["OrderDetailAllocate"] == null)) {
                    return new AllocateRow[0];
                }
                else {
                    return ((AllocateRow[])(base.GetChildRows(this.Table.ChildRelations["OrderDetailAllocate"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailRow[] GetMOrderDetailRows() {
                if ((this.Table.ChildRelations["OrderDetailMOrderDetail"] == null)) {
                    return new MOrderDetailRow[0];
                }
                else {
                    return ((MOrderDetailRow[])(base.GetChildRows(this.Table.ChildRelations["OrderDetailMOrderDetail"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MOrderDetailRow : global::System.Data.DataRow {
            private MOrderDetailDataTable tableMOrderDetail;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MOrderDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMOrderDetail = ((MOrderDetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DID {
                get {
                    return ((int)(this[this.tableMOrderDetail.DIDColumn]));
                }
                set {
                    this[this.tableMOrderDetail.DIDColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
