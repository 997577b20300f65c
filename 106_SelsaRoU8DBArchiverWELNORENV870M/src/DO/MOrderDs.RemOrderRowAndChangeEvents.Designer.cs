#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    public partial class MOrderDs : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class sfc_workhrnotedetailRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_workhrnotedetail.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotedetail.Define37Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingShiftId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotedetail.MoRoutingShiftIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“MoRoutingShiftId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotedetail.MoRoutingShiftIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotedetail.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotedetail.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QualifiedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotedetail.QualifiedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“QualifiedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotedetail.QualifiedReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefusedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotedetail.RefusedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“RefusedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotedetail.RefusedReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrapReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_workhrnotedetail.ScrapReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“ScrapReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotedetail.ScrapReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrReasonDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_workhrnotedetail”中列“WorkHrReasonDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_workhrnotereasonRow sfc_workhrnotereasonRow {
                get {
                    return ((sfc_workhrnotereasonRow)(this.GetParentRow(this.Table.ParentRelations["sfc_workhrnotereasonsfc_workhrnotedetail"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["sfc_workhrnotereasonsfc_workhrnotedetail"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkShiftIdNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.WorkShiftIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkShiftIdNull() {
                this[this.tablesfc_workhrnotedetail.WorkShiftIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmployCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.EmployCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmployCodeNull() {
                this[this.tablesfc_workhrnotedetail.EmployCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEQIdNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.EQIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEQIdNull() {
                this[this.tablesfc_workhrnotedetail.EQIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tablesfc_workhrnotedetail.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablesfc_workhrnotedetail.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablesfc_workhrnotedetail.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.WorkHrColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrNull() {
                this[this.tablesfc_workhrnotedetail.WorkHrColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablesfc_workhrnotedetail.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablesfc_workhrnotedetail.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablesfc_workhrnotedetail.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablesfc_workhrnotedetail.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablesfc_workhrnotedetail.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablesfc_workhrnotedetail.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablesfc_workhrnotedetail.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablesfc_workhrnotedetail.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablesfc_workhrnotedetail.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablesfc_workhrnotedetail.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablesfc_workhrnotedetail.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablesfc_workhrnotedetail.Define33Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablesfc_workhrnotedetail.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablesfc_workhrnotedetail.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablesfc_workhrnotedetail.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablesfc_workhrnotedetail.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablesfc_workhrnotedetail.Define37Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingShiftIdNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.MoRoutingShiftIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingShiftIdNull() {
                this[this.tablesfc_workhrnotedetail.MoRoutingShiftIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tablesfc_workhrnotedetail.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.QualifiedReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedReasonCodeNull() {
                this[this.tablesfc_workhrnotedetail.QualifiedReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.RefusedReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedReasonCodeNull() {
                this[this.tablesfc_workhrnotedetail.RefusedReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapReasonCodeNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.ScrapReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapReasonCodeNull() {
                this[this.tablesfc_workhrnotedetail.ScrapReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkHrReasonDIdNull() {
                return this.IsNull(this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkHrReasonDIdNull() {
                this[this.tablesfc_workhrnotedetail.WorkHrReasonDIdColumn] = global::System.Convert.DBNull;
            }

        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mom_remorderRow : global::System.Data.DataRow {
            
            private mom_remorderDataTable tablemom_remorder;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_remorderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemom_remorder = ((mom_remorderDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tablemom_remorder.MoDIdColumn]));
                }
                set {
                    this[this.tablemom_remorder.MoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartProLineId {
                get {
                    try {
                        return ((int)(this[this.tablemom_remorder.PartProLineIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“PartProLineId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.PartProLineIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartProLineDId {
                get {
                    try {
                        return ((int)(this[this.tablemom_remorder.PartProLineDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“PartProLineDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.PartProLineDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DailyQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_remorder.DailyQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“DailyQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.DailyQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxDailyQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_remorder.AuxDailyQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“AuxDailyQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.AuxDailyQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Days {
                get {
                    try {
                        return ((int)(this[this.tablemom_remorder.DaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“Days”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.DaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_remorder.FUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“FUSD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.FUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime FUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_remorder.FUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“FUCD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.FUCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LUSD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_remorder.LUSDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“LUSD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.LUSDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime LUCD {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_remorder.LUCDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“LUCD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.LUCDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal OrgDays {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_remorder.OrgDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“OrgDays”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.OrgDaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WcId {
                get {
                    try {
                        return ((int)(this[this.tablemom_remorder.WcIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_remorder”中列“WcId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_remorder.WcIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow mom_orderdetailRow {
                get {
                    return ((mom_orderdetailRow)(this.GetParentRow(this.Table.ParentRelations["mom_orderdetail_mom_remorder"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mom_orderdetail_mom_remorder"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartProLineIdNull() {
                return this.IsNull(this.tablemom_remorder.PartProLineIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartProLineIdNull() {
                this[this.tablemom_remorder.PartProLineIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartProLineDIdNull() {
                return this.IsNull(this.tablemom_remorder.PartProLineDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartProLineDIdNull() {
                this[this.tablemom_remorder.PartProLineDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDailyQtyNull() {
                return this.IsNull(this.tablemom_remorder.DailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDailyQtyNull() {
                this[this.tablemom_remorder.DailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxDailyQtyNull() {
                return this.IsNull(this.tablemom_remorder.AuxDailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxDailyQtyNull() {
                this[this.tablemom_remorder.AuxDailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysNull() {
                return this.IsNull(this.tablemom_remorder.DaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysNull() {
                this[this.tablemom_remorder.DaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFUSDNull() {
                return this.IsNull(this.tablemom_remorder.FUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFUSDNull() {
                this[this.tablemom_remorder.FUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFUCDNull() {
                return this.IsNull(this.tablemom_remorder.FUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFUCDNull() {
                this[this.tablemom_remorder.FUCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUSDNull() {
                return this.IsNull(this.tablemom_remorder.LUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUSDNull() {
                this[this.tablemom_remorder.LUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUCDNull() {
                return this.IsNull(this.tablemom_remorder.LUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUCDNull() {
                this[this.tablemom_remorder.LUCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgDaysNull() {
                return this.IsNull(this.tablemom_remorder.OrgDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgDaysNull() {
                this[this.tablemom_remorder.OrgDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tablemom_remorder.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tablemom_remorder.WcIdColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mom_morderRowChangeEvent : global::System.EventArgs {
            
            private mom_morderRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_morderRowChangeEvent(mom_morderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_morderRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mom_orderRowChangeEvent : global::System.EventArgs {
            
            private mom_orderRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRowChangeEvent(mom_orderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mom_orderdetailRowChangeEvent : global::System.EventArgs {
            
            private mom_orderdetailRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRowChangeEvent(mom_orderdetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mom_mormkRowChangeEvent : global::System.EventArgs {
            
            private mom_mormkRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_mormkRowChangeEvent(mom_mormkRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_mormkRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mom_moallocateRowChangeEvent : global::System.EventArgs {
            
            private mom_moallocateRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocateRowChangeEvent(mom_moallocateRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocateRow Row {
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

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class mom_moallocatesubRowChangeEvent : global::System.EventArgs {
            
            private mom_moallocatesubRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatesubRowChangeEvent(mom_moallocatesubRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatesubRow Row {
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
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class sfc_optransformRowChangeEvent : global::System.EventArgs {
            
            private sfc_optransformRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sfc_optransformRowChangeEvent(sfc_optransformRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
        }
    }
}

#pragma warning restore 1591
