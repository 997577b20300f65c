namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        
        public partial class sfc_moroutingdetailRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReworkQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.ReworkQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“ReworkQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.ReworkQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReworkedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.ReworkedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“ReworkedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.ReworkedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PostReworkedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.PostReworkedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“PostReworkedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.PostReworkedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RdReworkedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.RdReworkedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“RdReworkedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.RdReworkedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal PostScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.PostScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“PostScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.PostScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RdScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingdetail.RdScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingdetail”中列“RdScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingdetail.RdScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingRow sfc_moroutingRow {
                get {
                    return ((sfc_moroutingRow)(this.GetParentRow(this.Table.ParentRelations["sfc_morouting_sfc_moroutingdetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_morouting_sfc_moroutingdetail"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspRow sfc_moroutinginspRow {
                get {
                    return ((sfc_moroutinginspRow)(this.GetParentRow(this.Table.ParentRelations["sfc_moroutinginsp_sfc_moroutingdetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_moroutinginsp_sfc_moroutingdetail"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.OpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                this[this.tablesfc_moroutingdetail.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOperationIdNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.OperationIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOperationIdNull() {
                this[this.tablesfc_moroutingdetail.OperationIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tablesfc_moroutingdetail.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tablesfc_moroutingdetail.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDateNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.StartDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDateNull() {
                this[this.tablesfc_moroutingdetail.StartDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDueDateNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.DueDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDueDateNull() {
                this[this.tablesfc_moroutingdetail.DueDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.SubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubFlagNull() {
                this[this.tablesfc_moroutingdetail.SubFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSVendorCodeNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.SVendorCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSVendorCodeNull() {
                this[this.tablesfc_moroutingdetail.SVendorCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLtRateNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.LtRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLtRateNull() {
                this[this.tablesfc_moroutingdetail.LtRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tablesfc_moroutingdetail.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalQualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalQualifiedQtyNull() {
                this[this.tablesfc_moroutingdetail.BalQualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalRefusedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalRefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalRefusedQtyNull() {
                this[this.tablesfc_moroutingdetail.BalRefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalScrapQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalScrapQtyNull() {
                this[this.tablesfc_moroutingdetail.BalScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalDeclareQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalDeclareQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalDeclareQtyNull() {
                this[this.tablesfc_moroutingdetail.BalDeclareQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBalMachiningQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BalMachiningQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBalMachiningQtyNull() {
                this[this.tablesfc_moroutingdetail.BalMachiningQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.LastFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLastFlagNull() {
                this[this.tablesfc_moroutingdetail.LastFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tablesfc_moroutingdetail.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablesfc_moroutingdetail.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablesfc_moroutingdetail.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingInspIdNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.MoRoutingInspIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingInspIdNull() {
                this[this.tablesfc_moroutingdetail.MoRoutingInspIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablesfc_moroutingdetail.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablesfc_moroutingdetail.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablesfc_moroutingdetail.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablesfc_moroutingdetail.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablesfc_moroutingdetail.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablesfc_moroutingdetail.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablesfc_moroutingdetail.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablesfc_moroutingdetail.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablesfc_moroutingdetail.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablesfc_moroutingdetail.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablesfc_moroutingdetail.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablesfc_moroutingdetail.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablesfc_moroutingdetail.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablesfc_moroutingdetail.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablesfc_moroutingdetail.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablesfc_moroutingdetail.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.ReportFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportFlagNull() {
                this[this.tablesfc_moroutingdetail.ReportFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBFFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BFFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBFFlagNull() {
                this[this.tablesfc_moroutingdetail.BFFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.FeeFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeFlagNull() {
                this[this.tablesfc_moroutingdetail.FeeFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanSubFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.PlanSubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanSubFlagNull() {
                this[this.tablesfc_moroutingdetail.PlanSubFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeliveryDaysNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.DeliveryDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeliveryDaysNull() {
                this[this.tablesfc_moroutingdetail.DeliveryDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tablesfc_moroutingdetail.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tablesfc_moroutingdetail.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoIdNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.MoIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoIdNull() {
                this[this.tablesfc_moroutingdetail.MoIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoDIdNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.MoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoDIdNull() {
                this[this.tablesfc_moroutingdetail.MoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.SubQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubQtyNull() {
                this[this.tablesfc_moroutingdetail.SubQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFirstFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.FirstFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFirstFlagNull() {
                this[this.tablesfc_moroutingdetail.FirstFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReworkQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.ReworkQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReworkQtyNull() {
                this[this.tablesfc_moroutingdetail.ReworkQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReworkedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.ReworkedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReworkedQtyNull() {
                this[this.tablesfc_moroutingdetail.ReworkedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPostReworkedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.PostReworkedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPostReworkedQtyNull() {
                this[this.tablesfc_moroutingdetail.PostReworkedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRdReworkedQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.RdReworkedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRdReworkedQtyNull() {
                this[this.tablesfc_moroutingdetail.RdReworkedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPostScrapQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.PostScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPostScrapQtyNull() {
                this[this.tablesfc_moroutingdetail.PostScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRdScrapQtyNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.RdScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRdScrapQtyNull() {
                this[this.tablesfc_moroutingdetail.RdScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingresRow[] Getsfc_moroutingresRows() {
                if ((this.Table.ChildRelations["sfc_moroutingdetail_sfc_moroutingres"] == null)) {
                    return new sfc_moroutingresRow[0];
                }
                else {
                    return ((sfc_moroutingresRow[])(this.GetChildRows(this.Table.ChildRelations["sfc_moroutingdetail_sfc_moroutingres"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingshiftRow[] Getsfc_moroutingshiftRows() {
                if ((this.Table.ChildRelations["sfc_moroutingdetail_sfc_moroutingshift"] == null)) {
                    return new sfc_moroutingshiftRow[0];
                }
                else {
                    return ((sfc_moroutingshiftRow[])(this.GetChildRows(this.Table.ChildRelations["sfc_moroutingdetail_sfc_moroutingshift"])));
                }
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_moroutinginspRow : global::System.Data.DataRow {
            private sfc_moroutinginspDataTable tablesfc_moroutinginsp;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutinginspRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesfc_moroutinginsp = ((sfc_moroutinginspDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingInspId {
                get {
                    return ((int)(this[this.tablesfc_moroutinginsp.MoRoutingInspIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutinginsp.MoRoutingInspIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QtMethod {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutinginsp.QtMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“QtMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.QtMethodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DtMethod {
                get {
                    try {
                        return ((short)(this[this.tablesfc_moroutinginsp.DtMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“DtMethod”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.DtMethodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DtRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutinginsp.DtRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“DtRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.DtRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DtNum {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutinginsp.DtNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“DtNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.DtNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short DtStyle {
                get {
                    try {
                        return ((short)(this[this.tablesfc_moroutinginsp.DtStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“DtStyle”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.DtStyleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DtUnit {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutinginsp.DtUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“DtUnit”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.DtUnitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int QcProjectId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutinginsp.QcProjectIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“QcProjectId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.QcProjectIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short QtLevel {
                get {
                    try {
                        return ((short)(this[this.tablesfc_moroutinginsp.QtLevelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“QtLevel”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.QtLevelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AqlVal {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutinginsp.AqlValColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“AqlVal”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.AqlValColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutinginsp.MoRoutingDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“MoRoutingDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.MoRoutingDIdColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
