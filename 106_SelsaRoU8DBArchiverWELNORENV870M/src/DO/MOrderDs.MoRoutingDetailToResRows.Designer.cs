namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    using System;


    /// <summary>
    ///表示强类型数据集。
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        
        /// <summary>
        ///工序子表 的强类型行
        ///</summary>
        public partial class sfc_moroutingdetailRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this [this.tablesfc_moroutingdetail.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this [this.tablesfc_moroutingdetail.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this [this.tablesfc_moroutingdetail.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this [this.tablesfc_moroutingdetail.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this [this.tablesfc_moroutingdetail.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this [this.tablesfc_moroutingdetail.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this [this.tablesfc_moroutingdetail.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this [this.tablesfc_moroutingdetail.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this [this.tablesfc_moroutingdetail.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this [this.tablesfc_moroutingdetail.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this [this.tablesfc_moroutingdetail.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablesfc_moroutingdetail.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this [this.tablesfc_moroutingdetail.Define37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReportFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.ReportFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReportFlagNull() {
                this [this.tablesfc_moroutingdetail.ReportFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBFFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.BFFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBFFlagNull() {
                this [this.tablesfc_moroutingdetail.BFFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeeFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.FeeFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeeFlagNull() {
                this [this.tablesfc_moroutingdetail.FeeFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlanSubFlagNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.PlanSubFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlanSubFlagNull() {
                this [this.tablesfc_moroutingdetail.PlanSubFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeliveryDaysNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.DeliveryDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeliveryDaysNull() {
                this [this.tablesfc_moroutingdetail.DeliveryDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this [this.tablesfc_moroutingdetail.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablesfc_moroutingdetail.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this [this.tablesfc_moroutingdetail.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspRow[] Getsfc_moroutinginspRowsBysfc_moroutingdetail_sfc_moroutinginsp() {
                if ((this.Table.ChildRelations["sfc_moroutingdetail_sfc_moroutinginsp"] == null)) {
                    return new sfc_moroutinginspRow[0];
                }
                else {
                    return ((sfc_moroutinginspRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_moroutingdetail_sfc_moroutinginsp"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingshiftRow[] Getsfc_moroutingshiftRows() {
                if ((this.Table.ChildRelations["sfc_moroutingdetailsfc_moroutingshift"] == null)) {
                    return new sfc_moroutingshiftRow[0];
                }
                else {
                    return ((sfc_moroutingshiftRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_moroutingdetailsfc_moroutingshift"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingresRow[] Getsfc_moroutingresRows() {
                if ((this.Table.ChildRelations["sfc_moroutingdetailsfc_moroutingres"] == null)) {
                    return new sfc_moroutingresRow[0];
                }
                else {
                    return ((sfc_moroutingresRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_moroutingdetailsfc_moroutingres"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutinginspRow[] Getsfc_moroutinginspRowsBysfc_moroutingdetailsfc_moroutinginsp() {
                if ((this.Table.ChildRelations["sfc_moroutingdetailsfc_moroutinginsp"] == null)) {
                    return new sfc_moroutinginspRow[0];
                }
                else {
                    return ((sfc_moroutinginspRow[])(base.GetChildRows(this.Table.ChildRelations["sfc_moroutingdetailsfc_moroutinginsp"])));
                }
            }
        }
        
        /// <summary>
        ///表“sfc_moroutinginsp”的强类型行
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class sfc_moroutinginspRow : global::System.Data.DataRow {
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutinginsp.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CruleCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutinginsp.CruleCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“CruleCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.CruleCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ItestRule {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutinginsp.ItestRuleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“ItestRule”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.ItestRuleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpTransType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutinginsp.OpTransTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“OpTransType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.OpTransTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId_0 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutinginsp.MoRoutingDId_0Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutinginsp”中列“MoRoutingDId_0”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutinginsp.MoRoutingDId_0Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow sfc_moroutingdetailRowBysfc_moroutingdetail_sfc_moroutinginsp {
                get {
                    return ((sfc_moroutingdetailRow)(this.GetParentRow(this.Table.ParentRelations["sfc_moroutingdetail_sfc_moroutinginsp"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_moroutingdetail_sfc_moroutinginsp"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow sfc_moroutingdetailRowBysfc_moroutingdetailsfc_moroutinginsp {
                get {
                    return ((sfc_moroutingdetailRow)(this.GetParentRow(this.Table.ParentRelations["sfc_moroutingdetailsfc_moroutinginsp"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_moroutingdetailsfc_moroutinginsp"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtMethodNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.QtMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtMethodNull() {
                this [this.tablesfc_moroutinginsp.QtMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtMethodNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtMethodNull() {
                this [this.tablesfc_moroutinginsp.DtMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtRateNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtRateNull() {
                this [this.tablesfc_moroutinginsp.DtRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtNumNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtNumNull() {
                this [this.tablesfc_moroutinginsp.DtNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtStyleNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtStyleNull() {
                this [this.tablesfc_moroutinginsp.DtStyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDtUnitNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.DtUnitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDtUnitNull() {
                this [this.tablesfc_moroutinginsp.DtUnitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcProjectIdNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.QcProjectIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcProjectIdNull() {
                this [this.tablesfc_moroutinginsp.QcProjectIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtLevelNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.QtLevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtLevelNull() {
                this [this.tablesfc_moroutinginsp.QtLevelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAqlValNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.AqlValColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAqlValNull() {
                this [this.tablesfc_moroutinginsp.AqlValColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingDIdNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.MoRoutingDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingDIdNull() {
                this [this.tablesfc_moroutinginsp.MoRoutingDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.VTidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this [this.tablesfc_moroutinginsp.VTidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCruleCodeNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.CruleCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCruleCodeNull() {
                this [this.tablesfc_moroutinginsp.CruleCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItestRuleNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.ItestRuleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItestRuleNull() {
                this [this.tablesfc_moroutinginsp.ItestRuleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpTransTypeNull() {
                return this.IsNull(this.tablesfc_moroutinginsp.OpTransTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpTransTypeNull() {
                this [this.tablesfc_moroutinginsp.OpTransTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingDId_0Null() {
                return this.IsNull(this.tablesfc_moroutinginsp.MoRoutingDId_0Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingDId_0Null() {
                this [this.tablesfc_moroutinginsp.MoRoutingDId_0Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表“sfc_moroutingres”的强类型行
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_moroutingresRow : global::System.Data.DataRow {
            
            private sfc_moroutingresDataTable tablesfc_moroutingres;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sfc_moroutingresRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesfc_moroutingres = ((sfc_moroutingresDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingResId {
                get {
                    return ((int)(this[this.tablesfc_moroutingres.MoRoutingResIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutingres.MoRoutingResIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId {
                get {
                    return ((int)(this[this.tablesfc_moroutingres.MoRoutingDIdColumn]));
                }
                set {
                    this[this.tablesfc_moroutingres.MoRoutingDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResSeq {
                get {
                    return ((int)(this[this.tablesfc_moroutingres.ResSeqColumn]));
                }
                set {
                    this[this.tablesfc_moroutingres.ResSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingres.ResIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“ResId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.ResIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte BaseType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutingres.BaseTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“BaseType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.BaseTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal WorkHour {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingres.WorkHourColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“WorkHour”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.WorkHourColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte PlanFlag {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutingres.PlanFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“PlanFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.PlanFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ResActivity {
                get {
                    try {
                        return ((string)(this[this.tablesfc_moroutingres.ResActivityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“ResActivity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.ResActivityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tablesfc_moroutingres.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ResQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingres.ResQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“ResQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.ResQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal EffRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_moroutingres.EffRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“EffRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.EffRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FeeType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_moroutingres.FeeTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_moroutingres”中列“FeeType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_moroutingres.FeeTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_moroutingdetailRow sfc_moroutingdetailRow {
                get {
                    return ((sfc_moroutingdetailRow)(this.GetParentRow(this.Table.ParentRelations["sfc_moroutingdetailsfc_moroutingres"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_moroutingdetailsfc_moroutingres"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResIdNull() {
                return this.IsNull(this.tablesfc_moroutingres.ResIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResIdNull() {
                this [this.tablesfc_moroutingres.ResIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseTypeNull() {
                return this.IsNull(this.tablesfc_moroutingres.BaseTypeColumn);
            }
        }
    }
}

#pragma warning restore 1591
